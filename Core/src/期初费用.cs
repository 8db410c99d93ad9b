/*
 * Holds opening amounts per expense type in 服装销售_期初费用. The lookups find a row by 费用类型ID rather
 * than by its own ID, and return 0 or null when that type has no row.
 */
using System;
using System.Data;
using ValriZo.Data;

namespace Core
{
    public class 期初费用
    {
        public int ID;
        public int 费用类型ID;

        /// <summary>
        /// A decimal keeps the amount exact; GetFeiYongMoney parses it back from the scalar's text.
        /// </summary>
        public decimal 费用金额;
        public static readonly string TABLENAME = "服装销售_期初费用";
        /// <summary>
		/// 增加一个
		/// </summary>
		/// <param name="conn"></param>
		public int Add(IConnection conn)
        {
            conn.AddParameter("费用类型ID", this.费用类型ID);
            conn.AddParameter("费用金额", this.费用金额);
            return conn.Insert(期初费用.TABLENAME);
        }
          public int Update(IConnection conn)
        {
            conn.AddParameter("费用类型ID", this.费用类型ID);
            conn.AddParameter("费用金额", this.费用金额);
            // Matches on the row's own ID, while every lookup below matches on 费用类型ID.
            return conn.Update(期初费用.TABLENAME, "ID = " + this.ID);
        }       

        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int Delete( int ID, IConnection conn)
        {
            return conn.Delete(期初费用.TABLENAME, "ID = " + ID);
        }

        /// <summary>
        /// 根据费用类型ID返回费用金额
        /// </summary>
        /// <param name="FeiYongID"></param>
        /// <returns></returns>
        public static decimal GetFeiYongMoney(int FeiYongID, IConnection conn)
        {
            string strsql = string.Format("SELECT 费用金额 FROM {0} WHERE 费用类型ID = {1}", TABLENAME, FeiYongID);
            object result = conn.ExecuteScalar(strsql);
            // A missing row or a NULL amount gives 0M, so an unknown type reads the same as a zero
            // amount.
            if (result != DBNull.Value && result != null)
                return decimal.Parse(result.ToString());
            return 0M;
        }

        /// <summary>
        /// 判断费用是否存在
        /// </summary>
        /// <param name="FeiyongID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int IsExitFeiyong(int FeiyongID,IConnection conn)
        {
            // Counts rows for the expense type; two rows would give 2, and GetInfo would read only
            // the first of them.
            string strsql = string.Format("SELECT COUNT(*) FROM {0} WHERE 费用类型ID = {1}", TABLENAME, FeiyongID);
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return int.Parse(result.ToString());
            return 0;
        }
        public static 期初费用 GetInfo(int FeiyongID, IConnection conn)
        {
            string strsql = string.Format("SELECT * FROM {0} WHERE 费用类型ID = {1}", TABLENAME, FeiyongID);
            IDataReader reader=conn.ExecuteReader(strsql);
            期初费用 feiyong = null;
            try
            {
                // Columns are read by position: ID, 费用类型ID, 费用金额. The method returns null when the
                // type has no row.
                if (reader.Read())
                {
                    feiyong = new 期初费用();
                    feiyong.ID = reader.GetInt32(0);
                    feiyong.费用类型ID = reader.GetInt32(1);
                    feiyong.费用金额 = reader.GetDecimal(2);
                }
            }
            finally
            {
                reader.Close();
            }
            return feiyong;
        }
    }
}
