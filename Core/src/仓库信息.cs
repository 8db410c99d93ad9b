/*
 * Maps rows of the table named by TABLENAME to and from instances of 仓库信息, with static helpers
 * that build SQL text and run it through the IConnection passed in. Instance methods Add and
 * Update first queue the four data fields on the connection with AddParameter and then call Insert
 * or Update, so those calls must come in that order on the same connection. Lookups either fill a
 * new instance from a reader, return a DataTable, or read a single scalar and fall back to 0 or ""
 * when nothing comes back.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using ValriZo.Data;

namespace Core
{
    public class 仓库信息
    {
        /// <summary>
        /// Every query in this class takes its table from this value.
        /// </summary>
        public static string TABLENAME = "服装销售_仓库信息";
        public int ID;
        public int 仓库类型;
        public int 品牌ID;
        public string 仓库名称;
        public bool 默认仓库;

        public 仓库信息()
        {
        }

        /// <summary>
        /// Doubles each single quote so a name can sit inside a quoted SQL literal, and turns null
        /// into an empty string; for example, a'b becomes a''b.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns the new row's ID (this connection's @@IDENTITY), or 0 when the insert reports no
        /// affected rows.
        /// </summary>
        public int Add(IConnection conn)
        {
            conn.AddParameter("仓库名称", 仓库名称);
            conn.AddParameter("仓库类型", 仓库类型);
            conn.AddParameter("默认仓库", 默认仓库);
            conn.AddParameter("品牌ID", 品牌ID);
            int result = conn.Insert(TABLENAME);
            if (result > 0)
            {
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            }
            return 0;
        }

        /// <summary>
        /// Sends the same four parameters as Add, and the row is chosen only by the current ID
        /// field. It returns whatever conn.Update reports.
        /// </summary>
        public int Update(IConnection conn)
        {
            conn.AddParameter("仓库名称", 仓库名称);
            conn.AddParameter("仓库类型", 仓库类型);
            conn.AddParameter("默认仓库", 默认仓库);
            conn.AddParameter("品牌ID", 品牌ID);
            return conn.Update(TABLENAME, "ID = "+ID);
        }

        public static int Delete(int ID, IConnection conn)
        {
            return conn.Delete(TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// Reads at most the first matching row and returns null when there is none. Columns are
        /// read by position (0 ID, 1 仓库名称, 2 仓库类型, 3 默认仓库, 4 品牌ID), so SELECT * must return the
        /// columns in that order. The reader is closed in the finally block even if a Get call
        /// throws.
        /// </summary>
        public static 仓库信息 GetInfoByID(int ID, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE ID = {1}", TABLENAME, ID);
            IDataReader reader = conn.ExecuteReader(sql);

            仓库信息 Info = null;
            try
            {
                if (reader.Read())
                {
                    Info = new 仓库信息();
                    Info.ID = reader.GetInt32(0);
                    Info.仓库名称 = reader.GetString(1);
                    Info.仓库类型 = reader.GetInt32(2);
                    Info.默认仓库 = reader.GetBoolean(3);
                    Info.品牌ID = reader.GetInt32(4);
                }
            }
            finally
            {
                reader.Close();
            }

            return Info;
        }

        /// <summary>
        /// Fills the instance the same way as GetInfoByID, by position, and returns only the first
        /// row whose name matches exactly.
        /// </summary>
        public static 仓库信息 GetInfoByName(string StockName, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 仓库名称 = '{1}'", TABLENAME, EscapeSql(StockName));
            IDataReader reader = conn.ExecuteReader(sql);

            仓库信息 Info = null;
            try
            {
                if (reader.Read())
                {
                    Info = new 仓库信息();
                    Info.ID = reader.GetInt32(0);
                    Info.仓库名称 = reader.GetString(1);
                    Info.仓库类型 = reader.GetInt32(2);
                    Info.默认仓库 = reader.GetBoolean(3);
                    Info.品牌ID = reader.GetInt32(4);
                }
            }
            finally
            {
                reader.Close();
            }

            return Info;
        }

        //获取所有列表
        public static DataTable GetAllList(IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0}", TABLENAME);
            return conn.ExecuteTable(sql);
        }


        //通过仓库名称获取列表
        public static DataTable GetListByStockName(string name, IConnection conn)
        {
            // The escaped name is wrapped in % on both sides, so any row whose name contains it is
            // returned; an empty or null name matches every non-null name.
            string sql = string.Format("select * from {0} where 仓库名称 like '%{1}%'", TABLENAME, EscapeSql(name));
            return conn.ExecuteTable(sql);
        }

        //获取列表
        public static DataTable GetList(int Ctype, int ismod, IConnection conn)
        {
            string sql = "";
            if (Ctype == 0)
            {
                sql = string.Format("SELECT * FROM {0} WHERE 默认仓库 = {1} AND 仓库类型 = {2}", TABLENAME, ismod, Ctype);
            }
            else
            {
                sql = string.Format("SELECT * FROM {0} WHERE 仓库类型<>{1}", TABLENAME, Ctype);
            }

            return conn.ExecuteTable(sql);
        }

        //获取列表
        public static DataTable  GetList(int Ctype, IConnection conn)
        {
            string sql = "";
            if (Ctype == 0)
            {
                sql = string.Format("SELECT * FROM {0} WHERE 仓库类型 = {1}", TABLENAME,Ctype);
            }
            else
            {
                sql = string.Format("SELECT * FROM {0} WHERE 仓库类型<>{1}", TABLENAME, Ctype);
            }

            return conn.ExecuteTable(sql);
        }

        //获取列表ID
        public static string  GetIDList(int Ctype ,int ismod, IConnection conn)
        {
            string sqlitem = "";
            DataTable dt = GetList( Ctype ,ismod, conn);
            foreach (DataRow dr in dt.Rows)
            {
                if (sqlitem == "")
                {
                    sqlitem += dr["ID"].ToString();
                }
                else
                {
                    sqlitem = sqlitem + "," + dr["ID"].ToString();
                }
            }
            return sqlitem;
        }
        //获取列表
        public static DataTable GetListByCustomerID(IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 仓库类型<>0", TABLENAME);
            return conn.ExecuteTable(sql);
        }


        //获取列表
        public static DataTable GetListByCustomerID(int CID,IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 仓库类型={1}", TABLENAME,CID);
            return conn.ExecuteTable(sql);
        }

        //获取列表
        public static DataTable GetallListByCustomerID(IConnection conn)
        {
            string sql = string.Format("SELECT 仓库名称 FROM {0}", TABLENAME);
            return conn.ExecuteTable(sql);
        }


        /// <summary>
        /// Returns 0 when no row matches. The scalar is parsed from its string form.
        /// </summary>
        public static int GetIDByName(string name, IConnection conn)
        {
            string sql = string.Format("SELECT ID FROM {0} WHERE 仓库名称 = '{1}'", TABLENAME, EscapeSql(name));
            object obj = conn.ExecuteScalar(sql);

            if (obj != null && obj != DBNull.Value)
                return Int32.Parse(obj.ToString());

            return 0;
        }

        /// <summary>
        /// Returns "" rather than null when the ID has no row.
        /// </summary>
        public static string GetNameByID(int ID, IConnection conn)
        {
            string sql = string.Format("SELECT 仓库名称 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object obj = conn.ExecuteScalar(sql);

            if (obj != null && obj != DBNull.Value)
                return obj.ToString();

            return "";
        }


        /// <summary>
        /// Returns the number of rows with exactly this name, so 0 means none, and a value above 1
        /// means the name is stored more than once.
        /// </summary>
        public static int IsExitsStockRoomName(string Name, IConnection conn)
        {
            string sql = string.Format("SELECT COUNT(*) FROM {0} WHERE 仓库名称 = '{1}'", TABLENAME, EscapeSql(Name));
            object count = conn.ExecuteScalar(sql);

            if (count != null && count != DBNull.Value)
                return Int32.Parse(count.ToString());

            return 0;
        }

        /// <summary>
        /// Looks for a row with type 0 and 默认仓库 = 1, and returns 0 when there is none.
        /// </summary>
        public static int GetModStockRoomID(IConnection conn)
        {
            string sql = string.Format("SELECT ID FROM {0} WHERE 仓库类型 = 0 AND 默认仓库 = 1", TABLENAME);
            object obj = conn.ExecuteScalar(sql);

            if (obj != DBNull.Value && obj!=null)
                return Int32.Parse(obj.ToString());

            return 0;
        }

        /// <summary>
        /// Returns 0 when no row has both this type and this brand.
        /// </summary>
        public static int GetStockIdByTypeID(int _typeId,int _brandId,IConnection conn)
        {
            string sql = string.Format("SELECT ID FROM {0} WHERE 仓库类型={1} AND 品牌ID={2}", TABLENAME,_typeId,_brandId);
            object obj = conn.ExecuteScalar(sql);
            return (obj == DBNull.Value || obj == null) ? 0 : Int32.Parse(obj.ToString());
        }

        public static DataTable GetListByBrandID(int _brandId, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 品牌ID={1}",TABLENAME,_brandId);
            return conn.ExecuteTable(sql);
        }


        /// <summary>
        /// Matches only when both the ID and the type agree, and gives 0 otherwise.
        /// </summary>
        public static int GetBrandIDByStockRoomIDAndTypeID(int SID, int TypeID, IConnection conn)
        {
            string sql = string.Format("select 品牌ID from {0} where ID={1} and 仓库类型={2}", TABLENAME, SID, TypeID);
            Object obj = conn.ExecuteScalar(sql);
            if(obj !=null && obj !=DBNull.Value)
            {
                return Convert.ToInt32(obj);
            }
            return 0;
        }


        /// <summary>
        /// A missing row also yields 0, the same value as a stored type of 0.
        /// </summary>
        public static int GetTypeByID(int id, IConnection conn)
        {
            string sql = string.Format("select 仓库类型 from {0} where ID={1}", TABLENAME, id);
            Object obj = conn.ExecuteScalar(sql);
            if (obj != null && obj != DBNull.Value)
            {
                return Convert.ToInt32(obj);
            }
            return 0;
        }

        /// <summary>
        /// The IDs of a list of stock rooms, comma separated ("" when none), for the 库存 lookups that
        /// take a room list.
        /// </summary>
        public static string GetIDList(DataTable rooms)
        {
            // Produces the same comma format as the other GetIDList overload, but from a table the
            // caller already holds, with no query run.
            return string.Join(",", rooms.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
        }
    }
}
