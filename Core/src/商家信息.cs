/*
 * Keeps merchant records in 服装销售_商家信息, each with a level 等级ID that the list and lookup methods
 * filter on: a positive level selects merchants at that level or above, and 0 selects only level-0
 * merchants. Add reads back the new row's ID. DeleteALL removes a merchant together with its
 * warehouses and their stock, its receivable and payable entries, goods bills, payment sheets and
 * receipt sheets, all inside one transaction on the passed connection, and commits only when every
 * step succeeds. Lookups by name double single quotes and return 0, -1 or an empty string when
 * nothing matches.
 */
using System;
using System.Text;
using System.Data;
using ValriZo.Data;

namespace Core
{
    public class 商家信息
    {
        public int ID;
        public int 等级ID;
        public string 名称;
        public string 联系人;
        public string 联系电话;
        public string 联系地址;
        public string 备注;
        public static readonly string TABLENAME = "服装销售_商家信息";
        /// <summary>
        /// 增加一个商家
        /// </summary>
        /// <returns></returns>
        public int Add(IConnection conn)
        {

            conn.AddParameter("名称", this.名称);
            conn.AddParameter("联系人", this.联系人);
            conn.AddParameter("联系电话", this.联系电话);
            conn.AddParameter("联系地址", this.联系地址);
            conn.AddParameter("等级ID", this.等级ID);
            conn.AddParameter("备注", this.备注);
            // The identity is read by a second query on the same conn, so any other insert sent
            // through conn between the two would change the ID returned.
            if (conn.Insert(商家信息.TABLENAME) > 0)
            {
                // The new merchant ID is this connection's last new ID. Returns 0 if no row was
                // inserted.
                return Convert.ToInt32(conn.ExecuteScalar("SELECT @@IDENTITY"));
            }

            return 0;
        }
        public int Update(IConnection conn)
        {
            conn.AddParameter("名称", this.名称);
            conn.AddParameter("联系人", this.联系人);
            conn.AddParameter("联系电话", this.联系电话);
            conn.AddParameter("联系地址", this.联系地址);
            conn.AddParameter("等级ID", this.等级ID);
            conn.AddParameter("备注", this.备注);
            // 等级ID is written along with the contact fields, so Update also sets the merchant's
            // level to the one held in this instance.
            return conn.Update(商家信息.TABLENAME, "ID = " + this.ID);
        }
        /// <summary>
        /// 根据ID删除商家
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static int Delete( int ID, IConnection conn)
        {
            // Removes only the merchant row; its warehouses, bills and payments stay, unlike in
            // DeleteALL.
            return conn.Delete(商家信息.TABLENAME, "ID = " + ID);
        }
        /// <summary>
        /// 根据ID删除商家的所有信息
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static bool DeleteALL(int ID, IConnection conn)
        {
            bool result=false;
            // The transaction starts before any query, so the lookups below also run inside it.
            conn.BeginTransaction();
            try
            {
                //删除其仓库
                DataTable dc = 仓库信息.GetListByCustomerID(ID, conn);
                // Each warehouse's stock is deleted before the warehouse row, so no stock row is
                // left referring to a removed warehouse.
                foreach (DataRow mydr in dc.Rows)
                {
                    库存.DeleteByStockId(Convert.ToInt32(mydr["ID"]),conn);
                    仓库信息.Delete(Convert.ToInt32(mydr["ID"]), conn);
                }
                //删除其收付款明细
                DataTable yj = 应收应付.GetAllListByDid(ID,conn);
                foreach (DataRow mydr in yj.Rows)
                {
                    应收应付.Delete(Convert.ToInt32(mydr["ID"]), conn);
                }
                //删除商品单据及其明细
                DataTable spdj = 商品单据.GetListByDid(ID, conn);
                foreach (DataRow mydr in spdj.Rows)
                {
                    // The detail delete gets the bill's ID and runs before the bill itself is
                    // removed; payment and receipt sheets below follow the same order, details
                    // first.
                    商品单据明细.Delete(Convert.ToInt32(mydr["ID"]), conn);
                    商品单据.Delete(Convert.ToInt32(mydr["ID"]), conn);
                }
                //删除付款单
                DataTable fkd = 付款单.GetList(ID, conn);
                foreach (DataRow mydr in fkd.Rows)
                {
                    付款单明细.Delete(Convert.ToInt32(mydr["ID"]), conn);
                    付款单.Delete(Convert.ToInt32(mydr["ID"]), conn);
                }
                //删除收款单
                DataTable skd = 收款单.GetListByDid(ID, conn);
                foreach (DataRow mydr in skd.Rows)
                {
                    收款单明细.Delete(Convert.ToInt32(mydr["ID"]), conn);
                    收款单.Delete(Convert.ToInt32(mydr["ID"]), conn);
                }
                //删除本身
                conn.Delete(TABLENAME, "ID=" + ID);
                // Set before Commit; if Commit throws, the catch resets it to false and rolls
                // back.
                result = true;
                conn.Commit();              
            }
            catch
            {
                // An exception from any step ends up here, RollBack is called and the method
                // returns false without passing the exception on.
                result = false;
                conn.RollBack();                
            }
            return result;
        }

        /// <summary>
        /// 根据等级获取商家列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetList(int _level, IConnection conn)
        {
            string strsql = string.Format("SELECT * FROM {0}", TABLENAME);
            // Example: _level 2 gives WHERE 等级ID>=2, so levels 2, 3 and up are listed; 0 or any
            // negative value gives only level 0.
            if (_level > 0)
            {
                strsql += string.Format(" WHERE 等级ID>={0}", _level);
            }
            else
            {
                strsql += " WHERE 等级ID=0";
            }
            strsql += " order by 名称";
            return conn.ExecuteTable(strsql);
        }
        /// <summary>
        /// 获取商家列表
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static DataTable GetList( IConnection conn)
        {
            // No level filter, so merchants of every level, negative ones included, are returned
            // in name order.
            string strsql = string.Format("SELECT * FROM {0} order by 名称", TABLENAME);
            return conn.ExecuteTable(strsql);
        }

        public static DataTable GetAllList(IConnection conn)
        {
            // The LEFT OUTER JOIN keeps merchants with no matching level row, whose 客户等级名称 then
            // comes back NULL; WHERE 等级ID>=0 drops negative levels.
            string strsql = string.Format("SELECT {0}.*,{1}.客户等级名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.等级ID = {1}.ID) WHERE {0}.等级ID>=0 order by 名称",TABLENAME,客户等级.TABLENAME);
            return conn.ExecuteTable(strsql);

            
        }
        public static DataTable GetAllList(string keyword,IConnection conn)
        {            
            // The keyword goes inside LIKE '%...%', so it matches anywhere in the name, and a null
            // or empty keyword matches every merchant of level 0 or above. Quotes are doubled, but
            // % and _ in the keyword still act as wildcards.
            string strsql = string.Format("SELECT {0}.*,{1}.客户等级名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.等级ID = {1}.ID) WHERE {0}.等级ID>=0 and {0}.名称 like '%{2}%' order by 名称",TABLENAME,客户等级.TABLENAME,(keyword ?? "").Replace("'", "''"));
            return conn.ExecuteTable(strsql);

        }


        //根据ID返回商家信息
        /// <summary>
        /// 根据ID返回商家信息
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static 商家信息 GetInfoByID(int ID, IConnection conn)
        {
            string strsql = string.Format("SELECT * FROM {0} WHERE ID = {1}", TABLENAME,ID);
            IDataReader reader=conn.ExecuteReader(strsql);
            商家信息 ci = null;
            try
            {
                // Columns are read by position: ID, 名称, 联系人, 联系电话, 联系地址, 等级ID, 备注. The method
                // returns null when no row has this ID.
                if (reader.Read())
                {
                    ci = new 商家信息();
                    ci.ID = reader.GetInt32(0);
                    ci.名称 = reader.GetString(1);
                    ci.联系人 = reader.GetString(2);
                    ci.联系电话 = reader.GetString(3);
                    ci.联系地址 = reader.GetString(4);
                    ci.等级ID = reader.GetInt32(5);
                    ci.备注 = reader.GetString(6);          
                }
            }
            finally
            {
                reader.Close();
            }
            return ci;
        }

        //根据名称返回商家信息
        /// <summary>
        /// 根据名称返回商家信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static 商家信息 GetInfoByName(string name, IConnection conn)
        {
            string strsql = string.Format("SELECT * FROM {0} WHERE 名称='{1}'", TABLENAME, (name ?? "").Replace("'", "''"));
            IDataReader reader = conn.ExecuteReader(strsql);
            商家信息 ci = null;
            try
            {
                // Only the first matching row is read, so when merchants share a name just one of
                // them is returned; null when none match.
                if (reader.Read())
                {
                    ci = new 商家信息();
                    ci.ID = reader.GetInt32(0);
                    ci.名称 = reader.GetString(1);
                    ci.联系人 = reader.GetString(2);
                    ci.联系电话 = reader.GetString(3);
                    ci.联系地址 = reader.GetString(4);
                    ci.等级ID = reader.GetInt32(5);    
                    ci.备注 = reader.GetString(6);          
                }
            }
            finally
            {
                reader.Close();
            }
            return ci;
        }

        //根据ID返回商家名称
        /// <summary>
        /// 根据ID返回商家名称
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static string GetNameByID(int ID, IConnection conn)
        {
            string strsql = string.Format("SELECT 名称 FROM {0} WHERE ID = {1}", TABLENAME, ID);
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return result.ToString();
            return "";
        } 

        //根据名称返回ID
        /// <summary>
        /// 根据名称返回ID
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetIDByName(string name, IConnection conn)
        {
            string strsql = string.Format("SELECT ID FROM {0} WHERE 名称 = '{1}'", TABLENAME, (name ?? "").Replace("'", "''"));
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
            return 0;
        }

        /// <summary>
        /// 根据名称和等级返回ID
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int GetIDByName(string name,int _level, IConnection conn)
        {
            string strsql = string.Format("SELECT ID FROM {0} WHERE 名称 = '{1}'", TABLENAME, (name ?? "").Replace("'", "''"));
            // Same split as GetList: a _level of 1 or more matches 等级ID>=_level, and anything
            // lower matches only level 0. The method returns 0 when no merchant fits both name and
            // level.
            if (_level >= 1)
            {
                strsql += string.Format(" AND 等级ID>={0}",_level);
            }
            else
            {
                strsql += " AND 等级ID=0";
            }
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
            return 0;
        }
        //判断商家名是否存在
        /// <summary>
        /// 判断商家名是否存在
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static int IsExitName(string Name, IConnection conn)
        {
            // Counts merchants of every level with this exact name; 0 means no merchant has it.
            string strsql = string.Format("SELECT COUNT(*) FROM {0} WHERE 名称 = '{1}'", TABLENAME, (Name ?? "").Replace("'", "''"));
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
            return 0;
        }
        //根据商家ID返回级别
        /// <summary>
        /// 根据商家ID返回级别
        /// </summary>
        /// <param name="CustomerID"></param>
        /// <returns></returns>
        public static int GetLevelByID(int CustomerID, IConnection conn)
        {
            string strsql = string.Format("SELECT 等级ID FROM {0} WHERE ID = {1}", TABLENAME, CustomerID);
            object result = conn.ExecuteScalar(strsql);
            if (result != null && result != DBNull.Value)
                return Int32.Parse(result.ToString());
            // -1 rather than 0, because 0 is itself a level the other methods select on.
            return -1;
        }
    }
}
