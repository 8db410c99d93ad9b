/*
 * Keeps one purchase price per supplier and product pair. GetPrice creates the row with price 0
 * the first time a pair is looked up, which gives Update a row to change.
 */
using System;
using ValriZo.Data;

namespace Core {
    public class 商品进货价 {
        public static readonly string TABLENAME = "服装销售_进货价";

        public 商品进货价() {
        }

        public int 商家ID;
        public int 商品ID;
        public decimal 进货价;

        public static int Update( int suppid, int productid, decimal price,IConnection conn ) {
            conn.AddParameter( "进货价", price );

            return conn.Update( TABLENAME, "商家ID = " + suppid+" and 商品ID=" + productid );
        }

        /// <summary>
        /// When no price comes back, this inserts a row with price 0 and returns 0. top 1 keeps the
        /// reading to a single row.
        /// </summary>
        public static decimal GetPrice( int suppid, int productid,IConnection conn ) {
            string sql = string.Format( "select  top 1 进货价 from {0} where 商家ID={1} and 商品ID={2}", TABLENAME, suppid, productid );

            object obj=conn.ExecuteScalar( sql );
            if ( obj == null || obj == DBNull.Value ) {
                conn.AddParameter( "商家ID", suppid );
                conn.AddParameter( "商品ID", productid );
                conn.AddParameter( "进货价", 0 );
                conn.Insert( TABLENAME );
                return 0;

            } else {
                return Convert.ToDecimal( obj );
            }
        } 
    }
}
