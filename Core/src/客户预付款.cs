/*
 * Tracks a prepaid balance for each customer and brand pair. Insert and Update send the fields as
 * named parameters and then call the connection. The static methods build SQL text for lists, a
 * count of rows for a pair, a balance lookup and an in-place balance change.
 */
using System;
using System.Data;
using ValriZo.Data;

namespace Core {
    public class 客户预付款 {
        public int ID;
        public int 客户ID;
        public int 品牌ID;
        public decimal 余额;

        /// <summary>
        /// ID is not sent, and the method returns whatever conn.Insert returns.
        /// </summary>
        public int Insert(IConnection conn) {           
            conn.AddParameter( "客户ID", 客户ID );
            conn.AddParameter( "品牌ID", 品牌ID );
            conn.AddParameter( "余额", 余额 );

            return conn.Insert( TABLENAME );
        }

        public int Update( IConnection conn )
        {
            conn.AddParameter( "客户ID", 客户ID );
            conn.AddParameter( "品牌ID", 品牌ID );
            conn.AddParameter( "余额", 余额 );

            return conn.Update( TABLENAME, "ID = " + ID );
        }

        public static readonly string TABLENAME = "服装销售_客户预付款";

        public static DataTable GetAllList( IConnection conn )
        {
            // The customer name comes from the 商家信息 table as 客户名称, while the brand name from 商品属性
            // keeps its column name 名称. Rows with no matching customer or brand still appear, with
            // null names.
            string sql = string.Format( "SELECT {0}.*,{1}.名称 AS 客户名称,{2}.名称 FROM ({0} LEFT OUTER JOIN {1} ON {0}.客户ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.品牌ID = {2}.ID", TABLENAME, 商家信息.TABLENAME, 商品属性.TABLENAME );

            return conn.ExecuteTable( sql );
        }

        public static int IsExitCustomer( int CustomerID, int PinPaiID, IConnection conn )
        {
            string sql = string.Format( "SELECT COUNT(*) FROM {0} WHERE {0}.客户ID = {1} AND {0}.品牌ID = {2}", TABLENAME, CustomerID, PinPaiID );

            object obj = conn.ExecuteScalar( sql );
            if ( obj != null && obj != DBNull.Value )
            {
                return int.Parse( obj.ToString() );
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns 0 when the pair has no row or a null balance.
        /// </summary>
        public static decimal GetMoneyByCustomerID( int CustomerID, int PinPaiID, IConnection conn )
        {
            string sql = string.Format( "SELECT 余额 FROM {0} WHERE 客户ID = {1} AND 品牌ID = {2}", TABLENAME, CustomerID, PinPaiID );

            object obj = conn.ExecuteScalar( sql );
            if ( obj != null && obj != DBNull.Value )
            {
                return decimal.Parse( obj.ToString() );
            }
            else
            {
                return 0;
            }
        }

        public static DataTable GetPinPaiListByCustomer( int CustomerID, IConnection conn )
        {
            string sql = string.Format( "SELECT {0}.*,{1}.名称 AS 客户名称,{2}.名称 FROM (({0} LEFT OUTER JOIN {1} ON {0}.客户ID = {1}.ID) LEFT OUTER JOIN {2} ON {0}.品牌ID = {2}.ID) WHERE {0}.客户ID = {3}", TABLENAME, 商家信息.TABLENAME, 商品属性.TABLENAME, CustomerID );

            return conn.ExecuteTable( sql );
        }

        /// <summary>
        /// Adds Money to the stored balance in one statement, so a negative amount draws the
        /// balance down: a balance of 500 with Money -120 becomes 380.
        /// </summary>
        public static int UpdateMoney( int CustomerID, int PinPaiID, decimal Money, IConnection conn )
        {
            string sql = string.Format( "UPDATE {0} SET 余额 = 余额 + {1} WHERE 客户ID = {2} AND 品牌ID = {3}", TABLENAME, Money, CustomerID, PinPaiID );

            return conn.ExecuteNoneQuery( sql );
        }
    }
}
