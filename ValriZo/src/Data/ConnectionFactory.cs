using System;

namespace ValriZo.Data
{
	/// <summary>
	/// ConnectionFactory 的摘要说明。
	/// </summary>
	public class ConnectionFactory
	{
		public static IConnection Create() {
			string conStr = AppSettings.Get("conStr");
            bool isTrace = Convert.ToBoolean(AppSettings.Get("trace", "false"));

            if (string.IsNullOrEmpty(conStr)) {
				throw new Exception("在Web.Config配置文件中，未找到配置连接字符串的节点(conStr)");
			}

			return Create(conStr, isTrace);
		}

		public static IConnection Create(string conStr, bool isTrace) {
			// An OLE DB connection string names its Provider; a SqlClient one never does.
			if (!new System.Data.Common.DbConnectionStringBuilder { ConnectionString = conStr }.ContainsKey("Provider")) {
				return new SqlConnection(conStr,isTrace);
			}
			else {
				return new OledbConnection(conStr,isTrace);
			}
		}
	}
}
