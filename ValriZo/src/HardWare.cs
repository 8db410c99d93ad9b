/*
 * Reads machine identifiers through WMI queries, resolves a remote host's MAC address with the
 * SendARP API, and opens or closes a CD drive door by sending MCI command strings. The public
 * properties only forward to private WMI getters, so each read runs a fresh query and nothing is
 * cached. The MAC lookup and the drive commands call native Windows libraries declared in the
 * DllImport region.
 */
using System;
using System.Text;
using System.Management;
using System.Runtime.InteropServices;

namespace ValriZo
{
	/// <summary>
	/// HardWare 的摘要说明。
	/// </summary>
	public class HardWare
	{
		#region ARP获取远程主机MAC地址
		/// <summary>
		/// SendARP fills a 64-bit integer with the MAC bytes in address order, which is low to high
		/// on little-endian Windows. Formatting it as len*2 hex digits and then reading pairs from
		/// the end reverses them back. For bytes 00 11 22 33 44 55 the long prints as
		/// "554433221100", and the loop builds "00-11-22-33-44-55".
		/// </summary>
		public static string GetRemotMacAddress(string vRemoteIP)
		{
			int remoteIP = inet_addr(vRemoteIP);
			// The source address given to SendARP comes from the "hostIP" setting and falls back
			// to loopback.
			int hostIP = inet_addr(AppSettings.Get("hostIP", "127.0.0.1"));
			string MacAddress = "";
			string RemoteMac = null;
			long mac=0;
			int len=6;
			try
			{
				//调取api函数SendARP获得远程主机的mac
				SendARP(remoteIP,hostIP,ref mac,ref len);
				//将10进制MAC地址转化为16进制MAC地址
				MacAddress = mac.ToString("X" + len * 2);
			}
			catch(Exception ee)
			{
				// On an exception MacAddress stays empty, so the formatting loop never runs and
				// the method returns null.
				Console.WriteLine("Error:{0}",ee.Message);
			}
			//格式化MAC地址
			for (int i=MacAddress.Length-2;i>=0;i-=2)
			{
				// The first pair has no leading dash; appending a string to null yields just that
				// string.
				if(RemoteMac==null)
				{
					RemoteMac+=MacAddress.Substring(i,2);
				}
				else
				{
					RemoteMac=RemoteMac+"-"+MacAddress.Substring(i,2);
				}
			}
			return RemoteMac;
		}
		#endregion

		#region 获得CPU的序列号
		// CPU序列号
		public static string CpuId
		{
			get
			{
				return GetCpuId();
			}
		}
		#endregion

		#region 获取硬盘ID
		// 硬盘ID
		public static string HardDiskId
		{
			get
			{
				return GetHardDiskId();
			}
		}
		#endregion

		#region 获取本机的MAC地址
		// 本机MAC
		public static string LocalHostMacAddress
		{
			get
			{
				return GetNetworkId();
			}
		}
		#endregion

		#region 获取主板ID
		// 主板ID
		public static string MainBoardId
		{
			get
			{
				return GetMainBoardId();
			}
		}
		#endregion

		#region CloseCDROM(磁盘代号) ：关闭指定的光驱
		public static void CloseCDROM(string vDiskFlag)
		{
			// The alias "cdaudio" is fixed, so the device must be closed before another open
			// reuses the alias; OpenCDROM follows the same open, set and close order.
			mciSendString(string.Format("open {0} type cdaudio alias cdaudio",vDiskFlag),null,0,IntPtr.Zero);
			mciSendString("set cdaudio door closed", null, 0, IntPtr.Zero);
			mciSendString("close cdaudio", null, 0, IntPtr.Zero);
		}
		#endregion

		#region DllImport声明
		//自定义函数
		[DllImport("Ws2_32.dll", EntryPoint = "inet_addr")]
		private static extern int inet_addr(string ip);

		//自定义函数
		[DllImport("winmm.dll", EntryPoint = "mciSendStringA", CharSet = CharSet.Ansi)]
		protected static extern int mciSendString(string lpstrCommand,StringBuilder lpstrReturnString,int uReturnLength,IntPtr hwndCallback);
		//声明API函数

		[DllImport("Iphlpapi.dll", EntryPoint = "SendARP")]
		private static extern int SendARP(int dest, int host, ref long mac, ref int length);
		#endregion

		#region 取得设备硬件的ID
		private static string GetCpuId()
		{
			// 用manage类实现
			try
			{
				// Only the first processor instance is read. Any exception yields "", while a
				// machine that reports no processors yields null.
				ManagementClass mc = new ManagementClass("Win32_Processor");
				// 只取第一个处理器的序列号
				ManagementObjectCollection moc = mc.GetInstances();
				string strRet = null;
				foreach(ManagementObject mo in moc)
				{
					strRet = mo.Properties["ProcessorId"].Value.ToString();
					break;
				}
				return strRet;
			}
			catch
			{
				return "";
			}
		}


		private static string GetHardDiskId()
		{
			string HDid = "";
			// Each drive overwrites HDid, so the Model of the last enumerated drive is returned,
			// or "" when there are none.
			ManagementClass disks = new ManagementClass("Win32_DiskDrive");
			ManagementObjectCollection moc = disks.GetInstances();
			foreach(ManagementObject mo in moc)
			{
				HDid = (string)(mo.Properties["Model"].Value);
			}
			return HDid;
		}

		public static string GetMainBoardId()
		{
			// Takes the first baseboard's SerialNumber. There is no try here, so WMI errors reach
			// the caller.
			ManagementObjectSearcher mbs = new ManagementObjectSearcher("select * from Win32_baseboard");
			string mainid = string.Empty;
			foreach(ManagementObject mo in mbs.Get())
			{
				mainid=mo["SerialNumber"].ToString();
				break;
			}
			return mainid;
		}

		private static string GetNetworkId()
		{
			//取MAC
			ManagementClass MC = new ManagementClass("Win32_NetworkAdapterConfiguration");
			ManagementObjectCollection MOC = MC.GetInstances();
			string MacStr = "";
			foreach (ManagementObject MO in MOC)
			{
				// Only IP-enabled adapters count, and a later match overwrites an earlier one, so
				// the last such adapter's address is returned.
				if ((bool)MO["IPEnabled"])
				{
					MacStr = MO["MacAddress"].ToString();
				}
				MO.Dispose();
			}
			return MacStr;
		}
		#endregion

		#region OpenCDROM(磁盘代号) ：打开指定的光驱
		public static void OpenCDROM(string vDiskFlag)
		{
			mciSendString(string.Format("open {0} type cdaudio alias cdaudio",vDiskFlag),null,0,IntPtr.Zero);
			mciSendString("set cdaudio door open", null, 0, IntPtr.Zero);
			mciSendString("close cdaudio", null, 0, IntPtr.Zero);
		}
		#endregion
	}
}
