/* Stand-in for mciSendStringA of Windows' winmm.dll, built into libwinapi.so and reached from
   HardWare.cs through the dllmap in ValriZo.dll.config. It knows the commands HardWare sends,
   "open <device> type cdaudio alias <name>", "set <name> door open|closed" and "close <name>",
   and works the tray of a Linux CD-ROM device file (e.g. /dev/cdrom) with the CDROMEJECT /
   CDROMCLOSETRAY ioctls.
   Returns MCI error codes. */
#include <fcntl.h>
#include <linux/cdrom.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <sys/ioctl.h>
#include <unistd.h>

#define MCIERR_UNRECOGNIZED_KEYWORD 259
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_HARDWARE 262
#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_DEVICE_OPEN 265

static char alias[64], device[256];

unsigned int mciSendStringA(const char *command, char *returnString, unsigned int returnLength, void *callback)
{
    char dev[256], type[64], name[64], state[16];
    int fd, rc;
    (void)callback;
    if (returnString && returnLength)
        returnString[0] = 0;
    if (sscanf(command, "open %255s type %63s alias %63s", dev, type, name) == 3) {
        if (strcasecmp(type, "cdaudio") != 0 || access(dev, F_OK) != 0)
            return MCIERR_INVALID_DEVICE_NAME;
        if (alias[0] && strcasecmp(alias, name) == 0)
            return MCIERR_DEVICE_OPEN;
        strcpy(alias, name);
        strcpy(device, dev);
        return 0;
    }
    if (sscanf(command, "set %63s door %15s", name, state) == 2) {
        if (!alias[0] || strcasecmp(alias, name) != 0)
            return MCIERR_INVALID_DEVICE_NAME;
        if (strcasecmp(state, "open") != 0 && strcasecmp(state, "closed") != 0)
            return MCIERR_UNRECOGNIZED_KEYWORD;
        if ((fd = open(device, O_RDONLY | O_NONBLOCK)) < 0)
            return MCIERR_HARDWARE;
        rc = ioctl(fd, strcasecmp(state, "open") == 0 ? CDROMEJECT : CDROMCLOSETRAY);
        close(fd);
        return rc == 0 ? 0 : MCIERR_HARDWARE;
    }
    if (sscanf(command, "close %63s", name) == 1) {
        if (!alias[0] || strcasecmp(alias, name) != 0)
            return MCIERR_INVALID_DEVICE_NAME;
        alias[0] = 0;
        return 0;
    }
    return MCIERR_UNRECOGNIZED_COMMAND;
}
