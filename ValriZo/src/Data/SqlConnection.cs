/*
 * Wraps one SQL Server connection and a collection of pending parameters that every Execute method
 * copies into a fresh command, with optional transaction support and statement builders. Callers
 * add parameters and then run a text command or a stored procedure. Text commands clear the
 * collection after running, while procedure calls keep it so output values can be read back.
 * Insert, Update and Delete build statements from the pending parameters or from the fields
 * TableInfo reports for an object, writing each value as @ plus the parameter name, so names are
 * given without the @. Every Execute method except ExecuteSet opens the connection and leaves it
 * open until Close or Dispose.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

namespace ValriZo.Data {
    /// <summary>
    /// 数据库连接类
    /// </summary>
    public class SqlConnection : IConnection, IDisposable {
        #region 成员变量
        /// <summary>
        /// Shared by every command and by the transaction; it is created in the constructor and
        /// opened on first use.
        /// </summary>
        private System.Data.SqlClient.SqlConnection conn; //表示一个到数据库的链接
        /// <summary>
        /// Set by BeginTransaction and not reset by Commit or RollBack, so GetCommand also checks
        /// its Connection before enlisting a command.
        /// </summary>
        private SqlTransaction transaction = null; //事物对象
        private string conStr; //连接字符串
        /// <summary>
        /// Counts one per Execute call; an Insert that fetches the new id counts once, because both
        /// statements go in one batch. Dispose reports the total when tracing is on.
        /// </summary>
        private int executeCount; //执行SQL的次数
        private bool trace; //是否记录跟踪信息
        /// <summary>
        /// Keyed by the parameter name, so adding a second parameter with the same name throws from
        /// Dictionary.Add until Clear empties the collection.
        /// </summary>
        private Dictionary<string, SqlParameter> parameters; //参数列表
        private bool transIsBegin; //事物是否已经开始
        /// <summary>
        /// Update(object) names its key parameters and WHERE markers with this prefix, so a key
        /// field that is also a SET column gets a distinct name.
        /// </summary>
        private const string KeyPrefix = "Key_"; //主键条件参数名前缀
        #endregion

        #region 构造函数
        /// <summary>
        /// The connection is built here but not opened; the first command or BeginTransaction opens
        /// it.
        /// </summary>
        public SqlConnection(string conStr, bool isTrace) {
            this.conStr = conStr;
            this.trace = isTrace;
            conn = new System.Data.SqlClient.SqlConnection(conStr);
            this.parameters = new Dictionary<string, SqlParameter>();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取事务是否已经开始
        /// </summary>
        public bool TransIsBegin {
            get { return transIsBegin; }
        }
        #endregion

        #region 方法
        private void Write(string msg) {
        }

        /// <summary>
        /// 根据上下文创建命令对象
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="isProc"></param>
        /// <returns></returns>
        private SqlCommand GetCommand(string sql, bool isProc) {
            // Does not open the connection: the other Execute methods call Open themselves, and
            // ExecuteSet leaves opening to Fill.
            SqlCommand command = new SqlCommand(sql, conn);
            if (isProc) {
                command.CommandType = CommandType.StoredProcedure;
            }
            // The parameter objects held in the collection are added to the command and bound to
            // its @ markers by name.
            foreach (var s in parameters) {
                command.Parameters.Add(s.Value);
            }
            // A committed or rolled-back transaction reports a null Connection, so the stale field
            // is skipped and the command runs outside any transaction.
            if (transaction != null && transaction.Connection != null) {
                command.Transaction = transaction;
            }
            return command;
        }

        /// <summary>
        /// 根据上下文创建DataAdapter对象

        /// </summary>
        /// <param name="sql"></param>
        /// <param name="isProc"></param>
        /// <returns></returns>
        private SqlDataAdapter GetDataAdapter(string sql, bool isProc) {
            SqlCommand command = GetCommand(sql, isProc);
            return new SqlDataAdapter(command);
        }
        #endregion

        #region 方法 公共
        /// <summary>
        /// 打开数据库连接
        /// </summary>
        public void Open() {
            // Returning early on an open connection makes repeated Open calls harmless.
            if (conn.State == ConnectionState.Open)
                return;
            conn.Open();
            if (trace) {
                Write("打开数据库连接");
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close() {
            if (conn.State == ConnectionState.Closed) {
                return;
            }
            // After Close, the same connection object is reopened by the next command or by
            // BeginTransaction.
            conn.Close();
            if (trace) {
                Write("关闭数据库链接");
            }
        }

        /// <summary>
        /// 添加参数 只支持 string short int long decimal double datetime类型的参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void AddParameter(string name, object value) {
            SqlParameter sqlParameter = new SqlParameter(name, value);
            // A duplicate name throws here; the provider infers the parameter type from the value.
            parameters.Add(name, sqlParameter);
        }
        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="dbType"></param>
        public void AddParameter(string name, object value, DbType dbType) {
            SqlParameter sqlParameter = new SqlParameter(name, value);
            sqlParameter.DbType = dbType;
            parameters.Add(name, sqlParameter);
        }
        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="dbType"></param>
        /// <param name="size"></param>
        public void AddParameter(string name, object value, DbType dbType, int size) {
            SqlParameter sqlParameter = new SqlParameter(name, value);
            sqlParameter.Size = size;
            sqlParameter.DbType = dbType;
            parameters.Add(name, sqlParameter);
        }
        /// <summary>
        /// 添加输出参数
        /// </summary>
        /// <param name="name"></param>
        public void AddOutParameter(string name, int size) {
            // Carries no input value; after a stored procedure call, which does not clear the
            // collection, GetOutputValue reads what the provider wrote into it.
            SqlParameter sqlParameter = new SqlParameter();
            sqlParameter.ParameterName = name;
            sqlParameter.Size = size;
            sqlParameter.Direction = ParameterDirection.Output;
            parameters.Add(name, sqlParameter);
        }
        /// <summary>
        /// 添加输出参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dbType"></param>
        public void AddOutParameter(string name, DbType dbType, int size) {
            SqlParameter sqlParameter = new SqlParameter(name, dbType);
            sqlParameter.DbType = dbType;
            sqlParameter.Size = size;
            sqlParameter.Direction = ParameterDirection.Output;
            parameters.Add(name, sqlParameter);
        }
        /// <summary>
        /// 获取输出参数的值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public object GetOutputValue(string name) {
            // Throws KeyNotFoundException for a name that was never added or was already removed
            // by Clear.
            return parameters[name].Value;
        }
        /// <summary>
        /// 清除参数
        /// </summary>
        public void Clear() {
            if (trace) {
                Write("清除所有命令参数");
            }
            parameters.Clear();
        }
        /// <summary>
        /// 执行查询，返回一个DataReader对象
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public IDataReader ExecuteReader(string sql) {
            return ExecuteReader(sql, false);
        }
        /// <summary>
        /// 执行查询，返回一个DataReader对象
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="isProc"></param>
        /// <returns></returns>
        public IDataReader ExecuteReader(string sql, bool isProc) {
            // The reader is returned over the still-open connection, so it must be read before
            // Close or Dispose.
            SqlCommand command = GetCommand(sql, isProc);
            Open();
            if (trace) {
                if (isProc) {
                    Write("执行存储过程:" + sql);
                } else {
                    Write("执行Sql语句:" + sql);
                }
            }
            executeCount++;
            IDataReader reader = command.ExecuteReader();
            // Text commands drop their parameters here; procedure parameters stay until Clear is
            // called and are sent again with the next command.
            if (!isProc) {
                Clear();
            }
            return reader;
        }
        /// <summary>
        /// 执行查询，返回一个DataSet对象
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet ExecuteSet(string sql) {
            return ExecuteSet(sql, false);
        }
        /// <summary>
        /// 执行查询，返回一个DataSet对象
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="isProc"></param>
        /// <returns></returns>
        public DataSet ExecuteSet(string sql, bool isProc) {
            SqlDataAdapter adapter = GetDataAdapter(sql, isProc);
            DataSet set = new DataSet();
            if (trace) {
                if (isProc) {
                    Write("执行存储过程:" + sql);
                } else {
                    Write("执行Sql语句:" + sql);
                }
            }
            executeCount++;
            // With a closed connection, Fill opens it for this call and closes it again; with an
            // open one, as inside a transaction, it stays open. Each result set becomes one table.
            adapter.Fill(set);
            if (!isProc) {
                Clear();
            }
            return set;
        }
        /// <summary>
        /// 执行查询，返回一个DataTable对象
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable ExecuteTable(string sql) {
            return ExecuteTable(sql, false);
        }
        /// <summary>
        /// 执行查询，返回一个DataTable对象
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="isProc"></param>
        /// <returns></returns>
        public DataTable ExecuteTable(string sql, bool isProc) {
            // Only the first table is returned; a command with no result set leaves the DataSet
            // without tables, and Tables[0] then throws.
            return ExecuteSet(sql, isProc).Tables[0];
        }
        /// <summary>
        /// 执行查询，返回一个Object对象
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public object ExecuteScalar(string sql) {
            return ExecuteScalar(sql, false);
        }
        /// <summary>
        /// 执行查询，返回一个Object对象
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="isProc"></param>
        /// <returns></returns>
        public object ExecuteScalar(string sql, bool isProc) {
            SqlCommand command = GetCommand(sql, isProc);
            Open();
            if (isProc) {
                Write("执行存储过程:" + sql);
            } else {
                Write("执行Sql语句:" + sql);
            }
            executeCount++;
            // Returns the first column of the first row, or null when the query returns no rows.
            object result = command.ExecuteScalar();
            if (!isProc) {
                Clear();
            }
            return result;
        }
        /// <summary>
        /// 执行非查询，返回受影响的行数
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteNoneQuery(string sql) {
            return ExecuteNoneQuery(sql, false);
        }
        /// <summary>
        /// 执行非查询，返回受影响的行数
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="isProc"></param>
        /// <returns></returns>
        public int ExecuteNoneQuery(string sql, bool isProc) {
            SqlCommand command = GetCommand(sql, isProc);
            Open();
            if (trace) {
                Write("执行Sql语句:" + sql);
            }
            executeCount++;
            // The count is the number of rows the statement affected; after a stored procedure
            // call the parameters remain for GetOutputValue.
            int count = command.ExecuteNonQuery();
            if (!isProc) {
                Clear();
            }
            return count;
        }

        /// <summary>
        /// 开始新事务
        /// </summary>
        public void BeginTransaction() {
            // BeginTransaction needs an open connection, hence the Open call first; commands built
            // afterwards are enlisted through GetCommand.
            Open();
            if (trace) {
                Write("开始一个新事务");
            }
            transaction = conn.BeginTransaction();
            transIsBegin = true;
        }
        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit() {
            if (trace) {
                Write("事务提交");
            }
            // Must follow BeginTransaction; if no transaction was ever begun, the field is null
            // and this call throws.
            transaction.Commit();
            transaction.Dispose();
            transIsBegin = false;
        }
        /// <summary>
        /// 事务回滚
        /// </summary>
        public void RollBack() {
            if (trace) {
                Write("事务回滚");
            }
            // Same precondition as Commit.
            transaction.Rollback();
            transaction.Dispose();
            transIsBegin = false;
        }

        /// <summary>
        /// 插入命令  注:添加参数的名称必须与表中的字段名称相同 
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="addSql">需要查询添加后的id时为"" ,需要添加其他条件时，为添加的SQL语句</param>
        /// <returns></returns>
        public int Insert(string tableName) {
            return Insert(tableName, null);
        }
        public int Insert(string tableName, string addSql) {
            // At least one pending parameter is required, and each parameter name becomes both a
            // bracketed column and an @ marker, so names must match the table's columns.
            if (parameters.Count < 1) {
                throw new Exception("执行插入操作时参数不能为空");
            }
            StringBuilder insertCmd = new StringBuilder("INSERT INTO ").Append(tableName);
            StringBuilder fields = new StringBuilder();
            StringBuilder values = new StringBuilder();
            // For example, parameters Name and Age on table T give INSERT INTO T([Name],[Age])
            // VALUES (@Name,@Age).
            foreach (var item in parameters) {
                fields.Append("[").Append(item.Value.ParameterName).Append("]").Append(",");
                values.Append("@").Append(item.Value.ParameterName).Append(",");
            }
            insertCmd.Append("(").Append(fields.ToString().TrimEnd(',')).Append(")")
                     .Append(" VALUES (").Append(values.ToString().TrimEnd(',')).Append(")");
            int result = 0;
            // null runs a plain insert and returns the row count; "" appends SELECT SCOPE_IDENTITY()
            // and returns the new id; any other text is appended as a further statement and its first
            // scalar is returned.
            if (addSql == null) {
                result = ExecuteNoneQuery(insertCmd.ToString());
            } else {
                insertCmd.Append(";").Append(addSql == "" ? "SELECT SCOPE_IDENTITY()" : addSql);
                // Both statements go as one batch in a single ExecuteScalar call, so
                // SCOPE_IDENTITY sees the insert in the same scope; the first value returned is
                // converted to int, and a null result gives 0.
                result = Convert.ToInt32(ExecuteScalar(insertCmd.ToString()));
            }
            return result;

        }
        public int Insert(object obj) {
            return this.Insert(obj, null);
        }
        public int Insert(object obj, string addSql) {
            // Only fields marked Insert become parameters, in the order TableInfo lists them; any
            // parameters already pending stay and are inserted too.
            TableInfo tableInfo = TableInfo.GetTableInfo(obj);
            if (string.IsNullOrEmpty(tableInfo.TableName)) {
                throw new Exception("该类型没有添加DbTable类型的自定义属性");
            }
            foreach (FieldInfo item in tableInfo.Fields) {
                if (!item.Insert) {
                    continue;
                }
                this.AddParameter(item.FieldName, item.Value);
            }
            return Insert(tableInfo.TableName, addSql);
        }
        public int Update(string tableName, string filter) {
            // All pending parameters become SET columns, and the filter text follows WHERE
            // unchanged, so its markers need parameters added after the command text is built.
            string updateCmd = BuildUpdateCommand(tableName, filter);
            return ExecuteNoneQuery(updateCmd);
        }
        private string BuildUpdateCommand(string tableName, string filter) {
            if (parameters.Count < 1) {
                throw new Exception("执行插入操作时参数不能为空");
            }
            // For example, pending Name and Age with filter Id=3 give UPDATE T SET
            // [Name]=@Name,[Age]=@Age WHERE Id=3.
            StringBuilder updateCmd = new StringBuilder("UPDATE ").Append(tableName).Append(" SET");
            StringBuilder setValue = new StringBuilder();
            foreach (var item in parameters) {
                setValue.Append("[").Append(item.Value.ParameterName).Append("]").Append("=").Append("@").Append(item.Value.ParameterName).Append(",");
            }
            updateCmd.Append(" ").Append(setValue.ToString().TrimEnd(',')).Append(" WHERE ").Append(filter);
            return updateCmd.ToString();
        }
        public int Update(object obj) {
            TableInfo tableInfo = TableInfo.GetTableInfo(obj);
            if (string.IsNullOrEmpty(tableInfo.TableName)) {
                throw new Exception("该类型没有添加DbTable类型的自定义属性");
            }
            string sqlWhere = "";
            List<FieldInfo> keys = new List<FieldInfo>();
            foreach (var item in tableInfo.Fields) {
                if (item.PramaryKey) {
                    if (sqlWhere == "") {
                        // Key markers use the Key_ prefix, so key Id gives Id=@Key_Id; a key field
                        // also marked Update can then be @Id in SET and @Key_Id in WHERE without a
                        // duplicate name.
                        sqlWhere = " " + item.FieldName + "=@" + KeyPrefix + item.FieldName;
                    } else {
                        sqlWhere += " and " + item.FieldName + "=@" + KeyPrefix + item.FieldName;
                    }
                    keys.Add(item);
                }
                if (item.Update) {
                    this.AddParameter(item.FieldName, item.Value);
                }
            }
            // The text is built before the Key_ parameters are added, so they do not become SET
            // columns; added afterwards, they only supply the WHERE values. For example, update
            // field Name and key Id give UPDATE T SET [Name]=@Name WHERE  Id=@Key_Id.
            string updateCmd = BuildUpdateCommand(tableInfo.TableName, sqlWhere);
            foreach (FieldInfo key in keys) {
                this.AddParameter(KeyPrefix + key.FieldName, key.Value);
            }
            return ExecuteNoneQuery(updateCmd);
        }
        public int Delete(string tableName, string filter) {
            StringBuilder deleteCmd = new StringBuilder("DELETE FROM ").Append(tableName).Append(" WHERE ").Append(filter);
            return ExecuteNoneQuery(deleteCmd.ToString());
        }
        public int Delete(object obj) {
            TableInfo tableInfo = TableInfo.GetTableInfo(obj);
            if (string.IsNullOrEmpty(tableInfo.TableName)) {
                throw new Exception("该类型没有添加DbTable类型的自定义属性");
            }
            string sqlWhere = "";
            foreach (var item in tableInfo.Fields) {
                if (item.PramaryKey) {
                    if (sqlWhere == "") {
                        // Delete has no SET list, so key markers use the plain field name; for
                        // example, keys A and B give DELETE FROM T WHERE  A=@A and B=@B.
                        sqlWhere = " " + item.FieldName + "=@" + item.FieldName;
                    } else {
                        sqlWhere += " and " + item.FieldName + "=@" + item.FieldName;
                    }
                    this.AddParameter(item.FieldName, item.Value);
                }
            }
            return Delete(tableInfo.TableName, sqlWhere);
        }

        public void Dispose() {
            if (trace) {
                Write("释放数据库连接资源");
                Write("此对象共进行 " + executeCount + " 次数据库访问");
            }
            // Disposing the underlying connection also closes it if it is open.
            conn.Dispose();
        }
        #endregion
    }
}
