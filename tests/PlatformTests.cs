/*
 * Exercises the ValriZo platform helpers on the machine running the tests. A value is written,
 * read back and deleted under a fresh current-user registry key through RegEdit. HardWare's id
 * properties are checked for their shape and against the network entries Linux lists under
 * /sys/class/net. The remote MAC lookup is checked on this machine's own IPv4 address, and the
 * CD-ROM door calls only have to return without throwing.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using ValriZo;
using Xunit;

namespace Tests
{
    /// <summary>RegEdit on Mono's registry, HardWare on this machine (stubs/Wmi, stubs/WinApi).</summary>
    public class PlatformTests
    {
        [Fact]
        public void RegEdit_writes_reads_and_deletes_in_the_registry()
        {
            // A new GUID on each run keeps the key apart from keys left by earlier runs or other
            // tests.
            string path = @"Software\ValriZoTests\" + Guid.NewGuid().ToString("N");
            RegEdit reg = new RegEdit(path, RegEdit.RegistryKes.CurrentUser);
            // The key does not exist until CreateSubKey runs, so AddValue reports false here.
            Assert.False(reg.AddValue("Shop", "服装销售"));
            Assert.True(reg.CreateSubKey());
            Assert.True(reg.AddValue("Shop", "服装销售"));
            // A second RegEdit instance reads the value, so the read goes to the registry and not
            // through state held by reg.
            Assert.Equal("服装销售", new RegEdit(path, RegEdit.RegistryKes.CurrentUser).GetValue("Shop"));
            Assert.True(reg.DeleteValue());
            // Once DeleteValue has run, the missing value reads back as an empty string, not null.
            Assert.Equal("", reg.GetValue("Shop"));
            Assert.True(reg.DeleteSubKey());
            Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path));
        }

        [Fact]
        public void HardWare_ids_are_read_from_this_machine()
        {
            Assert.Matches("^[0-9A-F]{16}$", HardWare.CpuId);
            Assert.NotEqual("", HardWare.HardDiskId);
            Assert.NotNull(HardWare.MainBoardId);
            // Each interface folder holds an address file, which is upper-cased so it can match
            // HardWare's formatting.
            string[] macs = Directory.GetFileSystemEntries("/sys/class/net").Select(n => File.ReadAllText(n + "/address").Trim().ToUpperInvariant()).ToArray();
            Assert.Contains(HardWare.LocalHostMacAddress, macs);
        }

        [Fact]
        public void GetRemotMacAddress_gives_the_mac_of_this_machines_own_address()
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().First(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet
                && n.OperationalStatus == OperationalStatus.Up && n.GetIPProperties().UnicastAddresses.Any(a => a.Address.AddressFamily == AddressFamily.InterNetwork));
            string ip = nic.GetIPProperties().UnicastAddresses.First(a => a.Address.AddressFamily == AddressFamily.InterNetwork).Address.ToString();
            string mac = string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            Assert.Equal(mac, HardWare.GetRemotMacAddress(ip));
            // Loopback has no hardware address to resolve, so the lookup gives null.
            Assert.Null(HardWare.GetRemotMacAddress("127.0.0.1"));
        }

        [Fact]
        public void CDROM_door_calls_reach_winmm_without_a_drive()
        {
            HardWare.OpenCDROM("/dev/cdrom");
            HardWare.CloseCDROM("/dev/cdrom");
        }
    }
}
