/*
 * Wraps one OLE DB connection and a collection of pending parameters that every Execute method
 * copies into a fresh command, with optional transaction support and statement builders. Callers
 * add parameters and then run a text command or a stored procedure. Text commands clear the
 * collection after running, while procedure calls keep it so output values can be read back.
 * Insert, Update and Delete build statements from the pending parameters or from the fields
 * TableInfo reports for an object, writing one positional ? marker per value because OLE DB binds
 * parameters by position. The connection stays open between commands until Close or Dispose.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Collections.Generic;

namespace ValriZo.Data {
    /// <summary>
    /// 数据库连接类
    /// </summary>
    public class OledbConnection : IConnection, IDisposable {
        #region 成员变量
        /// <summary>
        /// Shared by every command and by the transaction; it is created in the constructor and
        /// opened on first use by Open.
        /// </summary>
        private System.Data.OleDb.OleDbConnection conn; //表示一个到数据库的链接
        /// <summary>
        /// Set by BeginTransaction and not reset by Commit or RollBack, so GetCommand also checks
        /// its Connection before enlisting a command.
        /// </summary>
        private OleDbTransaction transaction = null; //事物对象
        private string conStr; //连接字符串
        /// <summary>
        /// Counts one per Execute call, so an Insert that fetches the new id counts twice; Dispose
        /// reports the total when tracing is on.
        /// </summary>
        private int executeCount; //执行SQL的次数
        private bool trace; //是否记录跟踪信息
        /// <summary>
        /// Keyed by the parameter name, so adding a second parameter with the same name throws from
        /// Dictionary.Add until Clear empties the collection.
        /// </summary>
        private Dictionary<string, OleDbParameter> parameters; //参数列表
        private bool transIsBegin; //事物是否已经开始
        /// <summary>
        /// Update(object) adds its key values under this prefix, so a key field that is also a SET
        /// column does not clash in the dictionary.
        /// </summary>
        private const string KeyPrefix = "Key_"; //主键条件参数名前缀
        #endregion

        #region 构造函数
        /// <summary>
        /// The connection is built here but not opened; the first command or BeginTransaction opens
        /// it.
        /// </summary>
        public OledbConnection(string conStr, bool isTrace) {
            this.conStr = conStr;
            this.trace = isTrace;
            conn = new OleDbConnection(conStr);
            this.parameters = new Dictionary<string, OleDbParameter>();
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
        private OleDbCommand GetCommand(string sql, bool isProc) {
            OleDbCommand command = new OleDbCommand(sql, conn);
            // Opening here leaves the connection open before ExecuteSet's Fill, so Fill keeps it
            // open rather than closing it afterwards.
            Open();
            if (isProc) {
                command.CommandType = CommandType.StoredProcedure;
            }
            // The parameter objects held in the collection are added to the command in enumeration
            // order, which is the order OLE DB matches against the ? markers.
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
        private OleDbDataAdapter GetDataAdapter(string sql, bool isProc) {
            OleDbCommand command = GetCommand(sql, isProc);
            return new OleDbDataAdapter(command);
        }
        #endregion

        #region 方法 公共
        /// <summary>
        /// 打开数据库连接
        /// </summary>
        public void Open() {
            // Returning early on an open connection makes the repeated Open calls in GetCommand
            // and the Execute methods harmless.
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
            OleDbParameter parameter = new OleDbParameter(name, value);
            // A duplicate name throws here; the provider infers the parameter type from the value.
            parameters.Add(name, parameter);
        }
        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="dbType"></param>
        public void AddParameter(string name, object value, DbType dbType) {
            OleDbParameter parameter = new OleDbParameter(name, value);
            parameter.DbType = dbType;
            parameters.Add(name, parameter);
        }
        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="dbType"></param>
        /// <param name="size"></param>
        public void AddParameter(string name, object value, DbType dbType, int size) {
            OleDbParameter parameter = new OleDbParameter(name, value);
            parameter.Size = size;
            parameter.DbType = dbType;
            parameters.Add(name, parameter);
        }
        /// <summary>
        /// 添加输出参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="size"></param>
        public void AddOutParameter(string name, int size) {
            // Carries no input value; after a stored procedure call, which does not clear the
            // collection, GetOutputValue reads what the provider wrote into it.
            OleDbParameter parameter = new OleDbParameter();
            parameter.ParameterName = name;
            parameter.Size = size;
            parameter.Direction = ParameterDirection.Output;
            parameters.Add(name, parameter);
        }
        /// <summary>
        /// 添加输出参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dbType"></param>
        /// <param name="size"></param>
        public void AddOutParameter(string name, DbType dbType, int size) {
            OleDbParameter parameter = new OleDbParameter(name, dbType);
            parameter.DbType = dbType;
            parameter.Size = size;
            parameter.Direction = ParameterDirection.Output;
            parameters.Add(name, parameter);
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
            OleDbCommand command = GetCommand(sql, isProc);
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
            OleDbDataAdapter adapter = GetDataAdapter(sql, isProc);
            DataSet set = new DataSet();
            if (isProc) {
                Write("执行存储过程:" + sql);
            } else {
                Write("执行Sql语句:" + sql);
            }
            executeCount++;
            // Each result set the command returns becomes one table in the DataSet.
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
            OleDbCommand command = GetCommand(sql, isProc);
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
            OleDbCommand command = GetCommand(sql, isProc);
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
            // At least one pending parameter is required, and each parameter name becomes a
            // bracketed column name, so names must match the table's columns. For example,
            // parameters Name and Age on table T give INSERT INTO T([Name],[Age]) VALUES (?,?).
            if (parameters.Count < 1) {
                throw new Exception("执行插入操作时参数不能为空");
            }
            StringBuilder insertCmd = new StringBuilder("INSERT INTO ").Append(tableName);
            StringBuilder fields = new StringBuilder();
            StringBuilder values = new StringBuilder();
            foreach (var item in parameters) {
                fields.Append("[").Append(item.Value.ParameterName).Append("]").Append(',');
                values.Append("?,");
            }
            insertCmd.Append('(').Append(fields.ToString().TrimEnd(',')).Append(')').Append(" VALUES (")
                     .Append(values.ToString().TrimEnd(',')).Append(')');
            int result = 0;
            // With a null addSql the result is the number of rows inserted.
            if (addSql==null) {
                result = ExecuteNoneQuery(insertCmd.ToString());
            } else {
                // @@IDENTITY exists only on providers that support it. Jet takes one statement
                // per command, so the query runs after the insert on the same connection.
                ExecuteNoneQuery(insertCmd.ToString());
                // The insert call has already cleared the pending parameters, so this query runs
                // without any; Convert.ToInt32 turns its first value into the returned number, and
                // a null result gives 0.
                result = Convert.ToInt32(ExecuteScalar(addSql=="" ? "SELECT @@IDENTITY": addSql));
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
            // unchanged.
            string updateCmd = BuildUpdateCommand(tableName, filter);
            return ExecuteNoneQuery(updateCmd);
        }
        private string BuildUpdateCommand(string tableName, string filter) {
            if (parameters.Count < 1) {
                throw new Exception("执行插入操作时参数不能为空");
            }
            // For example, pending Name and Age with filter Id=3 give UPDATE T SET
            // [Name]=?,[Age]=? WHERE Id=3.
            StringBuilder updateCmd = new StringBuilder("UPDATE ").Append(tableName).Append(" SET");
            StringBuilder setValue = new StringBuilder();
            foreach (var item in parameters) {
                setValue.Append("[").Append(item.Value.ParameterName).Append("]")
                    .Append("=").Append("?")
                    .Append(",");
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
            // Key fields add WHERE markers in field order, and fields marked Update become SET
            // parameters; a key field also marked Update appears in both.
            foreach (FieldInfo item in tableInfo.Fields) {
                if (item.PramaryKey) {
                    if (sqlWhere == "") {
                        sqlWhere = " " + item.FieldName + "=?";
                    } else {
                        sqlWhere += " and " + item.FieldName + "=?";
                    }
                    keys.Add(item);
                }
                if (item.Update) {
                    this.AddParameter(item.FieldName, item.Value);
                }
            }
            // The text is built before the key parameters are added, so SET lists only the update
            // fields; the Key_ parameters follow them, matching the WHERE markers that come last.
            // For example, update field Name and key Id give UPDATE T SET [Name]=? WHERE  Id=?
            // with values Name and then Key_Id.
            string updateCmd = BuildUpdateCommand(tableInfo.TableName, sqlWhere);
            foreach (FieldInfo key in keys) {
                this.AddParameter(KeyPrefix + key.FieldName, key.Value);
            }
            return ExecuteNoneQuery(updateCmd);
        }
        public int Delete(string tableName, string filter) {
            // The filter is appended unchanged, and any pending parameters are bound to its
            // markers.
            StringBuilder deleteCmd = new StringBuilder("DELETE FROM ").Append(tableName).Append(" WHERE ").Append(filter);
            return ExecuteNoneQuery(deleteCmd.ToString());
        }
        public int Delete(object obj) {
            TableInfo tableInfo = TableInfo.GetTableInfo(obj);
            if (string.IsNullOrEmpty(tableInfo.TableName)) {
                throw new Exception("该类型没有添加DbTable类型的自定义属性");
            }
            string sqlWhere = "";
            // Each key field adds one WHERE marker and its parameter in the same order; for
            // example, keys A and B give DELETE FROM T WHERE  A=? and B=?.
            foreach (FieldInfo item in tableInfo.Fields) {
                if (item.PramaryKey) {
                    if (sqlWhere == "") {
                        sqlWhere = " " + item.FieldName + "=?";
                    } else {
                        sqlWhere += " and " + item.FieldName + "=?";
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
