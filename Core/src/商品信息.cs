/*
 * Maps one product row of the TABLENAME table to public fields and wraps the SQL around it. Add
 * and Update copy the fields onto the connection as named parameters and then call Insert or
 * Update. The static lookups build SQL text with string.Format and run it through ExecuteScalar,
 * ExecuteTable or ExecuteReader. Text values placed inside quoted literals pass through Escape
 * first. Most scalar lookups return 0 or an empty string when no row or a null value comes back,
 * so those values also stand for not found.
 */
using System;
using System.Data;
using ValriZo.Data;

namespace Core {
    public class 商品信息 {
        /// <summary>
        /// Every query here names the table through this field. GetAllList also joins the product
        /// attribute, colour group and size group tables through their own TABLENAME fields.
        /// </summary>
        public static readonly string TABLENAME = "服装销售_商品信息";

        /// <summary>
        /// Add and Update never pass ID as a parameter; Update and Delete use it only in the WHERE
        /// text.
        /// </summary>
        public int ID;
        public string 商品编号, 商品名称;
        public int 商品类型ID;
        public int 商品单位ID;
        public int 商品品牌ID;
        public string 商品等级;
        public string 商品产地;
        public string 规格型号;
        public string 商品条码;
        public int 颜色组ID;
        public int 尺码组ID;
        public int 库存上限;
        public int 库存下限;
        public string 附加说明;

        /// <summary>
        /// Doubles each single quote so the value fits inside a '...' SQL literal: A'1 becomes
        /// A''1. A null input stays null, and string.Format writes null as an empty string, so the
        /// query then compares with ''.
        /// </summary>
        private static string Escape( string value ) {
            return value == null ? null : value.Replace( "'", "''" );
        }

        /// <summary>
        /// The fourteen parameters are added before Insert runs, and ID is not among them. Whatever
        /// conn.Insert returns is passed back unchanged.
        /// </summary>
        public int Add( IConnection conn ) {
            conn.AddParameter( "商品编号", 商品编号);
            conn.AddParameter( "商品名称", 商品名称 );
            conn.AddParameter( "商品类型ID", 商品类型ID );
            conn.AddParameter( "商品单位ID", 商品单位ID );
            conn.AddParameter( "商品品牌ID", 商品品牌ID );
            conn.AddParameter( "商品等级", 商品等级 );
            conn.AddParameter( "商品产地", 商品产地 );
            conn.AddParameter( "规格型号", 规格型号 );
            conn.AddParameter( "商品条码", 商品条码 );
            conn.AddParameter( "颜色组ID", 颜色组ID );
            conn.AddParameter( "尺码组ID", 尺码组ID );
            conn.AddParameter( "库存上限", 库存上限 );
            conn.AddParameter( "库存下限", 库存下限 );
            conn.AddParameter( "附加说明", 附加说明 );

            return conn.Insert( TABLENAME );
        }

        /// <summary>
        /// Sends the same fourteen parameters as Add and limits the change by ID, so an ID of 7
        /// gives the condition ID = 7.
        /// </summary>
        public int Update( IConnection conn ) {
            conn.AddParameter( "商品编号", 商品编号 );
            conn.AddParameter( "商品名称", 商品名称 );
            conn.AddParameter( "商品类型ID", 商品类型ID );
            conn.AddParameter( "商品单位ID", 商品单位ID );
            conn.AddParameter( "商品品牌ID", 商品品牌ID );
            conn.AddParameter( "商品等级", 商品等级 );
            conn.AddParameter( "商品产地", 商品产地 );
            conn.AddParameter( "规格型号", 规格型号 );
            conn.AddParameter( "商品条码", 商品条码 );
            conn.AddParameter( "颜色组ID", 颜色组ID );
            conn.AddParameter( "尺码组ID", 尺码组ID );
            conn.AddParameter( "库存上限", 库存上限 );
            conn.AddParameter( "库存下限", 库存下限 );
            conn.AddParameter( "附加说明", 附加说明 );
            return conn.Update( TABLENAME, "ID = " + ID );
        }

        public static int Delete( int ID, IConnection conn ) {
            return conn.Delete( TABLENAME, "ID = " + ID );
        }

        public static DataTable GetList( IConnection conn ) {
            string sql = string.Format( "SELECT * FROM {0}", TABLENAME );

            return conn.ExecuteTable( sql );
        }

        /// <summary>
        /// The brand ID is an int and goes into the SQL text as its digits, so 3 gives 商品品牌ID=3.
        /// </summary>
        public static DataTable GetListByBrandID( int BrandID, IConnection conn )
        {
            string sql = string.Format( "SELECT * FROM {0} WHERE 商品品牌ID={1}", TABLENAME, BrandID );

            return conn.ExecuteTable( sql );
        }

        /// <summary>
        /// Returns the ID of the product with exactly this number, or 0 when nothing or a null
        /// comes back. int.Parse reads the value through its text form.
        /// </summary>
        public static int GetIDByNo( string ProductNo, IConnection conn )
        {
            string sql = string.Format( "SELECT ID FROM {0} WHERE 商品编号 = '{1}'", TABLENAME, Escape( ProductNo ) );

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
        /// Reads columns by name, so column order does not matter here, and a missing row returns
        /// null. A null text column reads as an empty string because DBNull.ToString gives one,
        /// while a null integer column makes Convert.ToInt32 throw.
        /// </summary>
        public static 商品信息 GetInfoByID( int ID, IConnection conn )
        {
            string sql = string.Format( "SELECT * FROM {0} WHERE ID = {1}", TABLENAME, ID );

            IDataReader dataReader = conn.ExecuteReader( sql );
            商品信息 item = null;
            try
            {
                if ( dataReader.Read() )
                {
                    item = new 商品信息();
                    item.ID = Convert.ToInt32( dataReader[ "ID" ] );
                    item.商品编号 = dataReader[ "商品编号" ].ToString();
                    item.商品名称 = dataReader[ "商品名称" ].ToString();
                    item.商品类型ID = Convert.ToInt32( dataReader[ "商品类型ID" ] );
                    item.商品单位ID = Convert.ToInt32( dataReader[ "商品单位ID" ] );
                    item.商品品牌ID = Convert.ToInt32( dataReader[ "商品品牌ID" ] );
                    item.商品等级 = dataReader[ "商品等级" ].ToString();
                    item.商品产地 = dataReader[ "商品产地" ].ToString();
                    item.规格型号 = dataReader[ "规格型号" ].ToString();
                    item.商品条码 = dataReader[ "商品条码" ].ToString();
                    item.颜色组ID = Convert.ToInt32( dataReader[ "颜色组ID" ] );
                    item.尺码组ID = Convert.ToInt32( dataReader[ "尺码组ID" ] );
                    item.库存下限 = Convert.ToInt32( dataReader[ "库存下限" ] );
                    item.库存上限 = Convert.ToInt32( dataReader[ "库存上限" ] );
                    item.附加说明 = dataReader[ "附加说明" ].ToString();
                }
            }
            finally
            {
                // Runs whether or not a conversion above throws.
                dataReader.Close();
            }
            return item;
        }

        /// <summary>
        /// Unlike GetInfoByID, this reads columns by position. Positions 0 to 14 must match the
        /// table's physical column order, and inserting or reordering columns shifts every field.
        /// GetString and GetInt32 also throw on null values; the optional text columns read as empty.
        /// </summary>
        public static 商品信息 GetInfoByNo( string ProNo, IConnection conn )
        {
            string sql = string.Format( "SELECT * FROM {0} WHERE 商品编号 = '{1}'", TABLENAME, Escape( ProNo ) );

            IDataReader dataReader = conn.ExecuteReader( sql );
            商品信息 item = null;
            try
            {
                // Only the first row is read; if two products share a number, the other row is
                // ignored.
                if ( dataReader.Read() )
                {
                    item = new 商品信息();
                    item.ID = dataReader.GetInt32( 0 );
                    item.商品编号 = dataReader.GetString( 1 );
                    item.商品名称 = dataReader.GetString( 2 );
                    item.商品类型ID = dataReader.GetInt32( 3 );
                    item.商品单位ID = dataReader.GetInt32( 4 );
                    item.商品品牌ID = dataReader.GetInt32( 5 );
                    item.商品等级 = dataReader[ 6 ].ToString();
                    item.商品产地 = dataReader[ 7 ].ToString();
                    item.规格型号 = dataReader[ 8 ].ToString();
                    item.商品条码 = dataReader[ 9 ].ToString();
                    item.颜色组ID = dataReader.GetInt32( 10 );
                    item.尺码组ID = dataReader.GetInt32( 11 );
                    item.库存下限 = dataReader.GetInt32( 12 );
                    item.库存上限 = dataReader.GetInt32( 13 );
                    item.附加说明 = dataReader[ 14 ].ToString();
                }
            }
            finally
            {
                dataReader.Close();
            }
            return item;
        }

        /// <summary>
        /// Returns an empty string both for a missing product and for a null name.
        /// </summary>
        public static string GetNameByID( int ID, IConnection conn )
        {
            string sql = string.Format( "SELECT 商品名称 FROM {0} WHERE ID = {1}", TABLENAME, ID );

            object obj = conn.ExecuteScalar( sql );
            if ( obj != null && obj != DBNull.Value )
            {
                return obj.ToString();
            }
            else
            {
                return "";
            }
        }

        public static string GetNoByID( int ID, IConnection conn )
        {
            string sql = string.Format( "SELECT 商品编号 FROM {0} WHERE ID = {1}", TABLENAME, ID );

            object obj = conn.ExecuteScalar( sql );
            if ( obj != null && obj != DBNull.Value )
            {
                return obj.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Matches the whole name exactly; 0 means no match or a null ID.
        /// </summary>
        public static int GetIDByName( string Name, IConnection conn ) {
            string sql = string.Format( "SELECT ID FROM {0} WHERE 商品名称 = '{1}'", TABLENAME, Escape( Name ) );

            object obj = conn.ExecuteScalar( sql );
            if ( obj != null && obj != DBNull.Value ) {
                return int.Parse( obj.ToString() );
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Returns how many products carry this number rather than a flag: 0 means the number is
        /// unused, and 1 or more means it is taken.
        /// </summary>
        public static int IsExitsProNo( string ProNo, IConnection conn )
        {
            string sql = string.Format( "SELECT Count(*) FROM {0} WHERE 商品编号 = '{1}'", TABLENAME, Escape( ProNo ) );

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
        /// Lists every product with readable names. The attribute table is joined three times under
        /// the aliases a, b and c, for type, unit and brand, and each gives its 名称 column a new
        /// name. Left outer joins keep a product whose IDs match no row, and those name columns
        /// then come back null. Each join sits in its own parentheses.
        /// </summary>
        public static DataTable GetAllList( IConnection conn )
        {
            string sql = string.Format( @"SELECT {0}.*,a.名称 as 商品类型,b.名称 as 单位,c.名称 as 品牌,{2}.颜色组名称,{3}.尺码组名称 FROM ((((({0} LEFT OUTER JOIN {1} a ON {0}.商品类型ID = a.ID) LEFT OUTER JOIN {1} b ON {0}.商品单位ID = b.ID) LEFT OUTER JOIN {1} c ON {0}.商品品牌ID = c.ID) LEFT OUTER JOIN {2} ON {0}.颜色组ID = {2}.ID) LEFT OUTER JOIN {3} ON {0}.尺码组ID = {3}.ID)", TABLENAME, 商品属性.TABLENAME, 颜色组.TABLENAME, 尺码组.TABLENAME );

            return conn.ExecuteTable( sql );
        }

        public static DataTable GetAllList( string filter, IConnection conn )
        {
            string sql = string.Format( @"SELECT {0}.*,a.名称 as 商品类型,b.名称 as 单位,c.名称 as 品牌,{2}.颜色组名称,{3}.尺码组名称 FROM ((((({0} LEFT OUTER JOIN {1} a ON {0}.商品类型ID = a.ID) LEFT OUTER JOIN {1} b ON {0}.商品单位ID = b.ID) LEFT OUTER JOIN {1} c ON {0}.商品品牌ID = c.ID) LEFT OUTER JOIN {2} ON {0}.颜色组ID = {2}.ID) LEFT OUTER JOIN {3} ON {0}.尺码组ID = {3}.ID)", TABLENAME, 商品属性.TABLENAME, 颜色组.TABLENAME, 尺码组.TABLENAME );

            // A null or empty filter leaves the query without WHERE, which gives the same rows as
            // the overload above. A filter of T1 matches any product whose number or name contains
            // T1.
            if ( !string.IsNullOrEmpty( filter ) )
            {
                // Uses ValriZo.Text.SqlEncode here, while the other searches use Escape.
                sql += string.Format( " WHERE {0}.商品编号 LIKE '%{1}%' OR {0}.商品名称 LIKE '%{1}%'", TABLENAME, ValriZo.Text.SqlEncode( filter ) );
            }

            return conn.ExecuteTable( sql );
        }

        /// <summary>
        /// Returns 0 for a missing product or a null colour group.
        /// </summary>
        public static int GetColorGroupID( int ProductID, IConnection conn )
        {
            string sql = string.Format( @"SELECT 颜色组ID FROM {0} WHERE ID = {1}", TABLENAME, ProductID );

            object obj = conn.ExecuteScalar( sql );
            if ( obj != null && obj != DBNull.Value )
            {
                return int.Parse( obj.ToString() );
            }
            else {
                return 0;
            }
        }

        /// <summary>
        /// Returns 0 for a missing product or a null size group.
        /// </summary>
        public static int GetSizeGroupID( int ProductID, IConnection conn )
        {
            string sql = string.Format( @"SELECT 尺码组ID FROM {0} WHERE ID = {1}", TABLENAME, ProductID );

            object obj = conn.ExecuteScalar( sql );
            if ( obj != null && obj != DBNull.Value )
            {
                return int.Parse( obj.ToString() );
            }
            else {
                return 0;
            }
        }

        public static DataTable GetSimpleList( IConnection conn )
        {
            string sql = string.Format( @"SELECT {0}.ID,{0}.商品编号,{0}.商品名称 FROM {0}", TABLENAME );

            return conn.ExecuteTable( sql );
        }

        /// <summary>
        /// Matches the filter anywhere in the number or the name. A null filter turns into LIKE
        /// '%%', which matches every non-null value.
        /// </summary>
        public static DataTable GetSimpleList( string Filter, IConnection conn )
        {
            string sql = string.Format( @"SELECT {0}.ID,{0}.商品编号,{0}.商品名称 FROM {0} WHERE {0}.商品编号 LIKE '%{1}%' OR {0}.商品名称 LIKE '%{1}%'", TABLENAME, Escape( Filter ) );

            return conn.ExecuteTable( sql );
        }

        /// <summary>
        /// The parentheses around the two LIKE tests matter. AND binds tighter than OR, so without
        /// them a number match from any brand would pass regardless of the brand test.
        /// </summary>
        public static DataTable GetSimpleListByBrandID( string Filter, int BrandID, IConnection conn )
        {
            string sql = string.Format( @"SELECT {0}.ID,{0}.商品编号,{0}.商品名称 FROM {0} WHERE ({0}.商品编号 LIKE '%{1}%' OR {0}.商品名称 LIKE '%{1}%') AND {0}.商品品牌ID={2}", TABLENAME, Escape( Filter ), BrandID );

            return conn.ExecuteTable( sql );
        }
    }
}
