/*
 * Edits the Windows registry through one mutable instance that holds a root hive, a subkey path, a
 * value name and a value string. Each operation reads those fields. The overloads that take
 * arguments first store them in the fields, so later calls reuse them. Validation reports missing
 * key or path by returning false instead of throwing.
 */
using Microsoft.Win32;

namespace ValriZo
{
	/// <summary>
	/// 非继承类,注册表编辑类
	/// </summary>
	public class RegEdit
	{
		#region 枚举注册表键

		/// <summary>
		/// 注册表根键
		/// </summary>
		public enum RegistryKes
		{
			/// <summary>
			/// GetRegistryKey maps each member to the matching Registry root.
			/// </summary>
			LocalMachine = 3,
			Users = 4,
			ClassesRoot = 1,
			CurrentUser = 2,
			CurrentConfig = 5
		}
		#endregion

		#region 成员
		private string errorMessage;
		private string key;
		private string path;
		private RegistryKes regKey;
		private string value;
		#endregion

		#region 构造函数
		/// <summary>
		/// Every constructor defaults the root to LocalMachine; only the two-argument form
		/// overrides it.
		/// </summary>
		public RegEdit()
		{
			this.value = "";
			this.regKey = RegistryKes.LocalMachine;
			this.errorMessage = "";
		}
		
		public RegEdit(string sPath)
		{
			this.value = "";
			this.regKey = RegistryKes.LocalMachine;
			this.errorMessage = "";
			this.path = sPath;
		}

		public RegEdit(string sPath, RegistryKes reg)
		{
			this.value = "";
			this.regKey = RegistryKes.LocalMachine;
			this.errorMessage = "";
			this.path = sPath;
			this.regKey = reg;
		}
		#endregion

		/// <summary>
		/// Needs both Key and Path. The subkey is opened writable and must already exist, otherwise
		/// false is returned. The value is written as a string.
		/// </summary>
		public bool AddValue()
		{
			if (!this.ValidationValue())
			{
				return false;
			}
			Microsoft.Win32.RegistryKey subKey = this.GetRegistryKey(this.RegistryKey).OpenSubKey(this.path, true);
			if (subKey == null)
			{
				return false;
			}
			subKey.SetValue(this.key, this.value);
			return true;
		}

		/// <summary>
		/// The argument is kept in the Key field and is used again by later calls such as
		/// DeleteValue.
		/// </summary>
		public bool AddValue(string key)
		{
			this.key = key;
			return this.AddValue();
		}

		public bool AddValue(string key, string value)
		{
			this.key = key;
			this.value = value;
			return this.AddValue();
		}

		/// <summary>
		/// Creating a subkey needs only Path, so key checking is turned off.
		/// </summary>
		public bool CreateSubKey()
		{
			if (!this.ValidationValue(false))
			{
				return false;
			}
			this.GetRegistryKey(this.RegistryKey).CreateSubKey(this.path);
			return true;
		}

		public bool CreateSubKey(string path)
		{
			this.path = path;
			if (!this.ValidationValue(false))
			{
				return false;
			}
			this.GetRegistryKey(this.RegistryKey).CreateSubKey(path);
			return true;
		}

		public bool DeleteSubKey()
		{
			if (!this.ValidationValue(false))
			{
				return false;
			}
			// DeleteSubKeyTree removes the subkey together with everything under it.
			this.GetRegistryKey(this.RegistryKey).DeleteSubKeyTree(this.path);
			return true;
		}

		public bool DeleteSubKey(string path)
		{
			this.path = path;
			if (!this.ValidationValue(false))
			{
				return false;
			}
			this.GetRegistryKey(this.RegistryKey).DeleteSubKeyTree(path);
			return true;
		}

		public bool DeleteValue()
		{
			if (!this.ValidationValue())
			{
				return false;
			}
			// Unlike AddValue, this does not check for a missing subkey, so that case surfaces as
			// an exception instead of false.
			this.GetRegistryKey(this.RegistryKey).OpenSubKey(this.path, true).DeleteValue(this.key);
			return true;
		}

		/// <summary>
		/// A value outside the enum falls back to LocalMachine.
		/// </summary>
		private Microsoft.Win32.RegistryKey GetRegistryKey(RegistryKes reg)
		{
			switch (reg)
			{
				case RegistryKes.ClassesRoot:
					return Registry.ClassesRoot;

				case RegistryKes.CurrentUser:
					return Registry.CurrentUser;

				case RegistryKes.LocalMachine:
					return Registry.LocalMachine;

				case RegistryKes.Users:
					return Registry.Users;

				case RegistryKes.CurrentConfig:
					return Registry.CurrentConfig;
			}
			return Registry.LocalMachine;
		}

		/// <summary>
		/// Uses the key argument, not the Key field, and skips validation. An absent value comes
		/// back as "".
		/// </summary>
		public string GetValue(string key)
		{
			return this.GetRegistryKey(this.RegistryKey).OpenSubKey(this.path).GetValue(key, "").ToString();
		}

		private bool ValidationValue()
		{
			if (string.IsNullOrEmpty(this.key))
			{
				return false;
			}
			if (string.IsNullOrEmpty(this.path))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// With checkKey false only Path is required, as subkey creation and deletion need.
		/// </summary>
		private bool ValidationValue(bool checkKey)
		{
			if (checkKey && string.IsNullOrEmpty(this.key))
			{
				return false;
			}
			if (string.IsNullOrEmpty(this.path))
			{
				return false;
			}
			return true;
		}

		#region 公共属性

		public string ErrorMessage
		{
			get
			{
				return this.errorMessage;
			}

			set
			{
				this.errorMessage = value;
			}
		}

		public string Key
		{
			get
			{
				return this.key;
			}

			set
			{
				this.key = value;
			}
		}

		public string Path
		{
			get
			{
				return this.path;
			}

			set
			{
				this.path = value;
			}
		}

		public RegistryKes RegistryKey
		{
			get
			{
				return this.regKey;
			}

			set
			{
				this.regKey = value;
			}
		}

		public string Value
		{
			get
			{
				return this.value;
			}

			set
			{
				this.value = value;
			}
		}
		#endregion
	}
}
