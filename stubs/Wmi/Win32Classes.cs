// Part of the WMI stand-in: the Win32 classes HardWare reads, answered from this machine's
// /proc and /sys (Win32_Processor.ProcessorId, Win32_DiskDrive.Model, Win32_BaseBoard.SerialNumber,
// Win32_NetworkAdapterConfiguration.MacAddress and IPEnabled).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    internal static class Win32Classes
    {
        // CPUID leaf 1 EDX bits in the order Linux names them in /proc/cpuinfo "flags"
        private static readonly string[] EdxFlags = {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "", "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe" };

        public static IEnumerable<Dictionary<string, object>> Instances(string className)
        {
            switch (className.ToLowerInvariant())
            {
                case "win32_processor":
                    // One instance whatever the number of sockets, where Windows lists one per
                    // processor; its ProcessorId can also be null here.
                    return new[] { Instance("ProcessorId", ProcessorId()) };
                case "win32_diskdrive":
                    return Entries("/sys/block")
                        .Where(d => Directory.Exists(d + "/device") && !Path.GetFileName(d).StartsWith("sr"))
                        .Select(d => Instance("Model", Read(d + "/device/model") ?? (Driver(d + "/device") + " " + Read(d + "/serial")).Trim()))
                        .ToList();
                case "win32_baseboard":
                    string serial = Read("/sys/class/dmi/id/board_serial") ?? Read("/proc/device-tree/serial-number");
                    // An unreadable or empty serial gives no board instance at all, where Windows
                    // still lists the board.
                    return serial == null ? new Dictionary<string, object>[0] : new[] { Instance("SerialNumber", serial) };
                case "win32_networkadapterconfiguration":
                    return Entries("/sys/class/net")
                        .Where(n => Read(n + "/type") != "772") // not loopback
                        .Select(n =>
                        {
                            Dictionary<string, object> o = Instance("MacAddress", (Read(n + "/address") ?? "").ToUpperInvariant());
                            // IPEnabled comes from the link being up, whereas Windows sets it when
                            // TCP/IP is bound and enabled on the adapter, up or not.
                            o["IPEnabled"] = Read(n + "/operstate") == "up";
                            return o;
                        })
                        .ToList();
            }
            throw new NotSupportedException("WMI class not answered here: " + className);
        }

        /// <summary>arm64: the Main ID Register; x86: CPUID leaf 1 EDX and EAX as Windows shows them.</summary>
        private static string ProcessorId()
        {
            string midr = Read("/sys/devices/system/cpu/cpu0/regs/identification/midr_el1");
            if (midr != null)
            {
                return Convert.ToUInt64(midr, 16).ToString("X16");
            }
            Dictionary<string, string> cpu = new Dictionary<string, string>();
            foreach (string line in (Read("/proc/cpuinfo") ?? "").Split('\n').TakeWhile(l => l.Trim() != ""))
            {
                int colon = line.IndexOf(':');
                if (colon > 0) cpu[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            if (!cpu.ContainsKey("cpu family") || !cpu.ContainsKey("model") || !cpu.ContainsKey("stepping"))
            {
                return null;
            }
            uint family = uint.Parse(cpu["cpu family"]), model = uint.Parse(cpu["model"]), stepping = uint.Parse(cpu["stepping"]);
            uint eax = stepping | (model & 0xF) << 4 | Math.Min(family, 15) << 8 | (model >> 4) << 16 | (family > 15 ? family - 15 : 0) << 20;
            uint edx = 0;
            string[] flags = cpu.ContainsKey("flags") ? cpu["flags"].Split(' ') : new string[0];
            for (int bit = 0; bit < 32; bit++)
            {
                if (EdxFlags[bit] != "" && flags.Contains(EdxFlags[bit])) edx |= 1u << bit;
            }
            return edx.ToString("X8") + eax.ToString("X8");
        }

        /// <summary>The driver named in a sysfs device's uevent (e.g. virtio_blk).</summary>
        private static string Driver(string device)
        {
            string line = (Read(device + "/uevent") ?? "").Split('\n').FirstOrDefault(l => l.StartsWith("DRIVER="));
            return line == null ? "" : line.Substring(7);
        }

        private static Dictionary<string, object> Instance(string name, object value)
        {
            return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { name, value } };
        }

        private static IEnumerable<string> Entries(string dir)
        {
            return Directory.Exists(dir) ? Directory.GetFileSystemEntries(dir).OrderBy(e => e, StringComparer.Ordinal) : Enumerable.Empty<string>();
        }

        private static string Read(string path)
        {
            try
            {
                string s = File.ReadAllText(path).Trim('\0', ' ', '\n');
                return s == "" ? null : s;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return null;
            }
        }
    }
}
