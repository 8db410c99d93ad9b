/*
 * String utilities: MD5 digests as lowercase hex, DES encryption and decryption carried as
 * uppercase hex text, zero padding, quote doubling for SQL literals, tag stripping, display-width
 * truncation, byte length and literal splitting.
 */
using System;
using System.Web;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Web.Security;
using System.Text.RegularExpressions;

namespace ValriZo
{
	/// <summary>
	/// Text 的摘要说明。
	/// MD5和DES加密，截取字符串，添加0
	/// </summary>
	public class Text
	{
		/// <summary>
		/// 获得一个字符串的MD5加密串
		/// </summary>
		/// <param name="s">字符串</param>
		/// <returns></returns>
		public static string MD5(string s)
		{
			System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
			// Encoding.Default is the system code page, so the same text can hash differently on
			// machines with different code pages.
			byte[] bytes = Encoding.Default.GetBytes(s);
			bytes = md5.ComputeHash(bytes);
			return BitConverter.ToString(bytes).Replace("-", "").ToLower();
		}

		public static string MD5(string s,int start,int length)
		{
			// Cuts from the 32-character digest; for example start 8 with length 16 gives the
			// middle 16 characters.
			return MD5(s).Substring(start,length);
		}

		#region 使用DES加密
		/// <summary>
		/// 使用DES加密
		/// </summary> 
		public static string DesEncrypt(string Text, string sKey)
		{
			try
			{
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				byte[] inputByteArray = System.Text.Encoding.Default.GetBytes(Text);
			    // The 8-byte key is derived from sKey in steps. Its MD5 hex is cut to 8
			    // characters, those are hashed with SHA1, that result is cut to 8, and the 8 ASCII
			    // characters become the key. The IV uses MD5 in the second step instead.
			    // DesDecrypt repeats both derivations exactly, so any change must be made in both.
			    des.Key = System.Text.Encoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0,8),"sha1").Substring(0,8));
				des.IV = System.Text.Encoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0,8),"md5").Substring(0,8));
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
				cs.Write(inputByteArray, 0, inputByteArray.Length);
				cs.FlushFinalBlock();
				StringBuilder ret = new StringBuilder();
				// Each cipher byte becomes two uppercase hex digits, which is the format
				// DesDecrypt parses.
				foreach (byte b in ms.ToArray())
				{
					ret.AppendFormat("{0:X2}", b);
				}
				return ret.ToString();
			}
			catch
			{
				// Any failure returns "", so callers cannot tell it apart from empty output.
				return "";
			}
		}

		/// <summary>
		/// 使用DES解密
		/// </summary> 
		/// <param name="Text">加密字符串</param>
		/// <param name="sKey">密钥</param>
		/// <returns></returns>
		public static string DesDecrypt(string Text,string sKey)
		{
			/*-------------------解密开始-------------------*/
			try
			{
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				// Pairs of hex digits become bytes, and a trailing odd character is ignored.
				// Non-hex input throws inside the try and produces "".
				int len = (Text.Length / 2);
				byte[] inputByteArray = new byte[len];
				int x, i;
				for (x = 0; x < len; x++)
				{
					i = Convert.ToInt32(Text.Substring(x * 2, 2), 16);
					inputByteArray[x] = (byte)i;
				}
				des.Key = System.Text.Encoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0,8),"sha1").Substring(0,8));
				des.IV = System.Text.Encoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0,8),"md5").Substring(0,8));
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
				cs.Write(inputByteArray, 0, inputByteArray.Length);
				cs.FlushFinalBlock();
				return System.Text.Encoding.Default.GetString(ms.ToArray());
			}
			catch
			{
				return "";
			}
			/*-------------------解密结束-------------------*/
		}
		#endregion

		/// <summary>
		/// 添加0
		/// </summary>
		public static string AddZero(int i)
		{
			// Single digits get a leading zero (7 becomes "07"); values above 9 are unchanged.
			return (i > 9 ? string.Empty : "0") + i;
		}

		/// <summary>
		/// 过滤sql语句中不安全的单引号
		/// </summary>
		public static string SqlEncode(string s)
		{
			if (s == null || s.Length == 0)
			{
				return string.Empty;
			}
            // Trims the text, then doubles each single quote, so O'Neil becomes O''Neil.
            return s.Trim().Replace("'", "''");
            
		}

		/// <summary>
		/// 去除HTML标签 
		/// </summary>
		public static string StripHtml(string htmlCode)
		{
			if (htmlCode == null || htmlCode.Length == 0) return string.Empty;

			// Removes every run from '<' to the next '>', leaving the text between tags.
			return Regex.Replace(htmlCode, "<[^>]+>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Multiline);
		}

		/// <summary>
		/// 截取指定长度的字符串，并加上”…“足符号
		/// </summary>
		public static string SubString(string str,int length,string more)
		{
			// Characters up to code 255 count as width 1 and others as width 2. When the width
			// passes length, or reaches it with characters still left, the first count minus
			// more.Length characters are kept and more is appended. For "abcdef" with length 4 and
			// "..", width reaches 4 at "d", and the result is "ab..".
			int width=0;
			int count=0;
			char[] chars=str.ToCharArray(0,str.Length);
			foreach (char c in chars)
			{
				int code=Convert.ToInt32(c);
				if( code<=255)
				{
					width+=1; 
				}
				else
				{
					width+=2; 
				}	
				count+=1;
				if (width>length || (width==length && count<str.Length))
				{
					return str.Substring(0,Math.Max(0,count-more.Length))+more;
				}
			}	
			return str;
		}

		/// <summary>
		/// 获取string长度
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static int GetLength(string str)
		{
			// Counts bytes in the system code page, so wide characters usually count more than
			// one.
			return Encoding.Default.GetBytes(str).Length;
		}

		/// <summary>
		/// re 拆分strContent
		/// </summary>
		/// <param name="strContent"></param>
		/// <param name="strSplit"></param>
		/// <returns></returns>
		public static string[] SplitString(string strContent,string strSplit)
		{
			// Null or empty input gives an empty array and input without the separator gives one
			// element. Regex.Escape makes the separator match literally.
			if (!string.IsNullOrEmpty(strContent))
			{
				if (strContent.IndexOf(strSplit)<0)
				{
					return new string[]{strContent};
				}
				return Regex.Split(strContent,Regex.Escape(strSplit),RegexOptions.IgnoreCase);
			}
			return new string[0]{};
		}
	}
}
