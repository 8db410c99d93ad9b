/*
 * Keeps the detail lines of income and expense bills in 服装销售_收入支出明细. Each line is tied to its bill
 * by 主表ID and carries a type, an amount and a remark. Add returns the new line's ID read with
 * SELECT @@IDENTITY, and GetList and GetInfo read lines by bill or by ID. GetCountList joins the
 * lines to their bill, type, bank account and handler for a date range, and binds its values to ?
 * placeholders in the order they appear.
 */
using System;
using System.Data;
using System.Text;
using ValriZo.Data;

namespace Core
{
    public class 收入支出明细
    {
        public static readonly string TABLENAME = "服装销售_收入支出明细";

        public int ID;
        public int 主表ID;
        public int 收入支出类型ID;
        public string 备注;

        public decimal 金额;

        public int Add(IConnection conn)
        {
            conn.AddParameter("主表ID",this.主表ID);
            conn.AddParameter("收入支出类型ID", this.收入支出类型ID);
            conn.AddParameter("金额", this.金额);
            conn.AddParameter("备注", this.备注);

            if (conn.Insert(TABLENAME) > 0)
            {
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            }

            // 0 means Insert added no row, so no ID was read.
            return 0;
        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("主表ID", this.主表ID);
            conn.AddParameter("收入支出类型ID", this.收入支出类型ID);
            conn.AddParameter("金额", this.金额);
            conn.AddParameter("备注", this.备注);
            
            return conn.Update(TABLENAME, "ID = " + this.ID);
        }
        /// <summary>
        /// 根据编号删除
        /// </summary>
        /// <param name="ID"></param>
        public static int Delete(int ID,IConnection conn)
        {
            return conn.Delete(TABLENAME, "ID = " + ID);
        }


        /// <summary>
        /// 根据主表编号获取收支明细列表
        /// </summary>
        /// <param name="MainID"></param>
        /// <returns></returns>
        public static DataTable GetList(int MainID, IConnection conn)
        {
            string sql = string.Format("SELECT * FROM {0} WHERE 主表ID={1}", TABLENAME, MainID);
            return conn.ExecuteTable(sql);
        }
        /// <summary>
        /// 根据编号获取收支明细
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public static 收入支出明细 GetInfo(int _id, IConnection conn)
        {
            string sql = String.Format("SELECT * FROM {0} WHERE ID = {1}", TABLENAME, _id);
            收入支出明细 _info = null;
            IDataReader reader = conn.ExecuteReader(sql);
            try
            {
                if (reader.Read())
                {
                    _info = new 收入支出明细();
                    // Positions 0 to 4 must be ID, 主表ID, 收入支出类型ID, 金额 and 备注 in the table for
                    // SELECT * to fill the right fields.
                    _info.ID = reader.GetInt32(0);
                    _info.主表ID = reader.GetInt32(1);
                    _info.收入支出类型ID = reader.GetInt32(2);
                    _info.金额 = reader.GetDecimal(3);
                    // A NULL remark becomes an empty string, because DBNull.ToString() returns
                    // one.
                    _info.备注 = reader[4].ToString();
                }
            }
            finally
            {
                reader.Close();
            }
            // Returns null when no line has this ID.
            return _info;
        }

        /// <summary>
        /// 收入(_type 0)或支出(1)明细 of the bills dated from begindate to enddate (both included), with the
        /// bill number and date, type name (名称), account name and handler (姓名); typeId 0 keeps every type.
        /// </summary>
        public static DataTable GetCountList(int _type, DateTime begindate, DateTime enddate, int typeId, IConnection conn)
        {
            // The bill's own 收入支出类型ID, not the line's, chooses income or expense through CBool.
            // The line's type narrows the result only when typeId is above 0.
            string sql = string.Format("SELECT {1}.单据编号,{1}.录入日期,{2}.名称,{3}.银行账户名称,{0}.金额,{4}.姓名,{0}.备注 FROM ((({0} INNER JOIN {1} ON {0}.主表ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.收入支出类型ID = {2}.ID) LEFT OUTER JOIN {3} ON {1}.付款账户类型ID = {3}.ID) LEFT OUTER JOIN {4} ON {1}.经办人ID = {4}.ID WHERE {1}.收入支出类型ID=CBool(?) AND {1}.录入日期>=? AND {1}.录入日期<=?",
                TABLENAME, 收入支出单.TABLENAME, 收入支出类型.TABLENAME, 银行账户类型.TABLENAME, 员工信息.TABLENAME);
            // These three fill the first three ? placeholders in order, and typeId fills the
            // fourth when it is added. Any new placeholder needs its parameter added at the
            // matching point.
            conn.AddParameter("_type", _type);
            conn.AddParameter("begindate", begindate);
            conn.AddParameter("enddate", enddate);
            // With typeId 0 every type is kept. With typeId 7 the query gains " AND
            // 服装销售_收入支出明细.收入支出类型ID=?" and a fourth parameter.
            if (typeId > 0)
            {
                sql += string.Format(" AND {0}.收入支出类型ID=?", TABLENAME);
                conn.AddParameter("typeId", typeId);
            }
            // ORDER BY is appended last so that it comes after the optional type filter.
            return conn.ExecuteTable(sql + string.Format(" ORDER BY {0}.录入日期,{0}.ID", 收入支出单.TABLENAME));
        }
    }
}
