using System;
using System.Text;
using System.Data;
using ValriZo.Data;

namespace Core {
    /// <summary>
    /// A bank account with an opening balance (初期余额) and a current balance (余额). They are separate
    /// columns, and only 余额 is moved by UpdateMoney.
    /// </summary>
    public class 银行账户类型 {
        public int ID;
        public string 银行账户名称;
        public decimal 初期余额;
        public decimal 余额;

        /// <summary>
        /// Doubles single quotes so names stay one quoted SQL literal. A null input gives back
        /// null.
        /// </summary>
        private static string Escape( string value ) {
            return value == null ? null : value.Replace( "'", "''" );
        }

        public int Add( IConnection conn ) {
            conn.AddParameter( "银行账户名称", 银行账户名称 );
            conn.AddParameter( "初期余额", 初期余额 );
            conn.AddParameter( "余额", 余额 );
            return conn.Insert( TABLENAME );
        }

        /// <summary>
        /// Overwrites both balances with the object's values, replacing any deltas applied by
        /// UpdateMoney since the object was read.
        /// </summary>
        public int Update( IConnection conn ) {
            conn.AddParameter( "银行账户名称", 银行账户名称 );
            conn.AddParameter( "初期余额", 初期余额 );
            conn.AddParameter( "余额", 余额 );
            return conn.Update( TABLENAME, "ID = " + ID );
        }

        public static readonly string TABLENAME = "服装销售_银行账户类型";

        public static int Delete( int ID, IConnection conn ) {
            return conn.Delete( TABLENAME, "ID = " + ID );
        }

        public static DataTable GetList( IConnection conn ) {
            string sql = string.Format( "SELECT * FROM {0}", TABLENAME );

            return conn.ExecuteTable( sql );
        }

        /// <summary>
        /// Matches on the account name. Columns are read by
        /// position 0 to 3, so the table's column order must stay ID, name, opening balance,
        /// balance. Returns null when no row matches.
        /// </summary>
        public static 银行账户类型 GetInfoByBankName( string BankName, IConnection conn ) {
            string sql = string.Format( "SELECT * FROM {0} WHERE 银行账户名称 = '{1}'", TABLENAME, Escape( BankName ) );

            IDataReader dataReader = conn.ExecuteReader( sql );
            银行账户类型 item = null;
            try {
                if ( dataReader.Read() ) {
                    item = new 银行账户类型();
                    item.ID = dataReader.GetInt32( 0 );
                    item.银行账户名称 = dataReader.GetString( 1 );
                    item.初期余额 = dataReader.GetDecimal( 2 );
                    item.余额 = dataReader.GetDecimal( 3 );
                }
            } finally {
                dataReader.Close();
            }
            return item;
        }

        public static string GetNameByID( int ID, IConnection conn ) {
            string sql = string.Format( "SELECT 银行账户名称 FROM {0} WHERE ID = {1}", TABLENAME, ID );

            object obj = conn.ExecuteScalar( sql );
            if ( obj != null && obj != DBNull.Value ) {
                return obj.ToString();
            } else {
                return "";
            }
        }

        /// <summary>
        /// Returns 0 for an unknown ID as well as for a real zero opening balance.
        /// </summary>
        public static decimal GetBeginMoney( int ID, IConnection conn ) {
            string sql = string.Format( "SELECT 初期余额 FROM {0} WHERE ID = {1}", TABLENAME, ID );

            object obj = conn.ExecuteScalar( sql );
            if ( obj != null && obj != DBNull.Value ) {
                return Convert.ToDecimal( obj );
            } else {
                return 0;
            }
        }

        public static int GetIDByName( string Name, IConnection conn ) {
            string sql = string.Format( "SELECT ID FROM {0} WHERE 银行账户名称 = '{1}'", TABLENAME, Escape( Name ) );

            object obj = conn.ExecuteScalar( sql );
            if ( obj != null && obj != DBNull.Value ) {
                return int.Parse( obj.ToString() );
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Returns a count. Use it before Add to keep account names unique, which GetIDByName and
        /// GetInfoByBankName rely on.
        /// </summary>
        public static int IsExitsBankName( string Name, IConnection conn ) {
            string sql = string.Format( "SELECT COUNT(*) FROM {0} WHERE 银行账户名称 = '{1}'", TABLENAME, Escape( Name ) );

            object obj = conn.ExecuteScalar( sql );
            if ( obj != null && obj != DBNull.Value ) {
                return int.Parse( obj.ToString() );
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Adds a signed delta in SQL. For example, a balance of 100 with money -30 becomes 70.
        /// Returns 0 when no account has this ID.
        /// </summary>
        public static int UpdateMoney( int bankid, decimal money, IConnection conn ) {
            string sql = string.Format( "UPDATE {0}  SET 余额 = 余额 + {1} WHERE ID = {2}", TABLENAME, money, bankid );

            return conn.ExecuteNoneQuery( sql );
        }

        /// <summary>
        /// Sets the opening balance; the balance moves by the same change (opening 100 set to 150
        /// moves a balance of 70 to 120).
        /// </summary>
        public static int UpdateBeginMoney( int bankid, decimal money, IConnection conn ) {
            string sql = string.Format( "UPDATE {0} SET 余额 = 余额 + @余额 - 初期余额, 初期余额 = @初期余额 WHERE ID = @ID", TABLENAME );
            conn.AddParameter( "余额", money );
            conn.AddParameter( "初期余额", money );
            conn.AddParameter( "ID", bankid );
            return conn.ExecuteNoneQuery( sql );
        }

        /// <summary>
        /// Every account with its opening balance, the sums of posted receipts (收款) and payments (付款)
        /// and of income (收入) and cost (支出) bills through it, and its balance (余额). A sum with no
        /// rows is null.
        /// </summary>
        public static DataTable GetMoneyList( IConnection conn ) {
            string sql = string.Format( "SELECT a.ID,a.银行账户名称,a.初期余额,"
                + "(SELECT SUM(d.收款金额) FROM {1} d INNER JOIN {2} m ON d.主表ID = m.ID WHERE m.过账=CBool(1) AND d.收款账户类型ID = a.ID) AS 收款,"
                + "(SELECT SUM(d.付款金额) FROM {3} d INNER JOIN {4} m ON d.主表ID = m.ID WHERE m.过账=CBool(1) AND d.付款账户类型ID = a.ID) AS 付款,"
                + "(SELECT SUM(付款金额) FROM {5} WHERE 收入支出类型ID=CBool(0) AND 付款账户类型ID = a.ID) AS 收入,"
                + "(SELECT SUM(付款金额) FROM {5} WHERE 收入支出类型ID=CBool(1) AND 付款账户类型ID = a.ID) AS 支出,"
                + "a.余额 FROM {0} a ORDER BY a.ID", TABLENAME, 收款单明细.TABLENAME, 收款单.TABLENAME, 付款单明细.TABLENAME, 付款单.TABLENAME, 收入支出单.TABLENAME );
            return conn.ExecuteTable( sql );
        }
    }
}
