using System;
using System.Data;

namespace ValriZo.Data
{
    /// <summary>
    /// DbConnection API说明接口
    /// </summary>
    public interface IConnection : IDisposable
    {
        #region 读取属性
        /// <summary>
        /// 事务是否已开始
        /// </summary>
        bool TransIsBegin { get; }
        #endregion

        #region 定义方法

        #region 连接相关
        /// <summary>
        /// 打开连接
        /// </summary>
        void Open();
        /// <summary>
        /// 关闭连接
        /// </summary>
        void Close();
        #endregion

        #region 执行相关
        /// <summary>
        /// 执行Sql指令
        /// </summary>
        /// <param name="sql">sql语句或存储过程名称</param>
        /// <returns></returns>
        IDataReader ExecuteReader(string sql);
        /// <summary>
        /// 执行Sql指令
        /// </summary>
        /// <param name="sql">sql语句或存储过程名称</param>
        /// <param name="isProc">是否存储过程</param>
        /// <returns></returns>
        IDataReader ExecuteReader(string sql, bool isProc);
        /// <summary>
        /// 执行Sql表指令
        /// </summary>
        /// <param name="sql">sql语句或存储过程名称</param>
        /// <returns></returns>
        DataTable ExecuteTable(string sql);
        /// <summary>
        /// 执行Sql表指令
        /// </summary>
        /// <param name="sql">sql语句或存储过程名称</param>
        /// <param name="isProc">是否存储过程</param>
        /// <returns></returns>
        DataTable ExecuteTable(string sql, bool isProc);
        /// <summary>
        /// 执行Sql集合指令
        /// </summary>
        /// <param name="sql">sql语句或存储过程名称</param>
        /// <returns></returns>
        DataSet ExecuteSet(string sql);
        /// <summary>
        /// 执行Sql集合指令
        /// </summary>
        /// <param name="sql">sql语句或存储过程名称</param>
        /// <param name="isProc">是否存储过程</param>
        /// <returns></returns>
        DataSet ExecuteSet(string sql, bool isProc);
        /// <summary>
        /// 执行Sql计算
        /// </summary>
        /// <param name="sql">sql语句或存储过程名称</param>
        /// <returns></returns>
        object ExecuteScalar(string sql);
        /// <summary>
        /// 执行Sql计算
        /// </summary>
        /// <param name="sql">sql语句或存储过程名称</param>
        /// <param name="isProc">是否存储过程</param>
        /// <returns></returns>
        object ExecuteScalar(string sql, bool isProc);
        /// <summary>
        /// 执行Sql，返回受影响行数
        /// </summary>
        /// <param name="sql">sql语句或存储过程名称</param>
        /// <returns></returns>
        int ExecuteNoneQuery(string sql);
        /// <summary>
        /// 执行Sql，返回受影响行数
        /// </summary>
        /// <param name="sql">sql语句或存储过程名称</param>
        /// <param name="isProc">是否存储过程</param>
        /// <returns></returns>
        int ExecuteNoneQuery(string sql, bool isProc);
        #endregion

        #region 参数相关
        /// <summary>
        /// 添加一个参数
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="value">参数值</param>
        void AddParameter(string name, object value);
        /// <summary>
        /// 添加一个参数
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="value">参数值</param>
        /// <param name="dbType">参数数据类型</param>
        void AddParameter(string name, object value, DbType dbType);
        /// <summary>
        /// 添加一个参数
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="value">参数值</param>
        /// <param name="dbType">参数数据类型</param>
        /// <param name="size">参数大小</param>
        void AddParameter(string name, object value, DbType dbType, int size);
        /// <summary>
        /// 添加输出参数
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <param name="size">参数大小</param>
        void AddOutParameter(string name, int size);
        /// <summary>
        /// 添加输出参数
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <param name="dbType">参数数据类型</param>
        /// <param name="size">参数大小</param>
        void AddOutParameter(string name, DbType dbType, int size);
        /// <summary>
        /// 获取输出参数的值
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <returns>参数的值</returns>
        object GetOutputValue(string name);
        /// <summary>
        /// 清除所有参数
        /// </summary>
        void Clear();
        #endregion

        #region 增删改操作
        /// <summary>
        /// 向表中插入一条记录
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>受影响的行数</returns>
        int Insert(string tableName);
        /// <summary>
        /// 向表中插入一条记录
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="addSql">附加的sql语句</param>
        /// <returns>受影响的行数</returns>
        int Insert(string tableName, string addSql);
        /// <summary>
        /// 向表中插入一条记录
        /// </summary>
        /// <param name="obj">要插入的对象</param>
        /// <returns>受影响的行数</returns>
        int Insert(object obj);
        /// <summary>
        /// 向表中插入一条记录
        /// </summary>
        /// <param name="obj">要插入的对象</param>
        /// <param name="addSql">附加的sql语句</param>
        /// <returns>受影响的行数</returns>
        int Insert(object obj, string addSql);
        /// <summary>
        /// 根据条件修改表中的记录
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="filter">过滤条件</param>
        /// <returns>受影响的行数</returns>
        int Update(string tableName, string filter);
        /// <summary>
        /// 根据对象修改表中的记录
        /// </summary>
        /// <param name="obj">要修改的对象</param>
        /// <returns>受影响的行数</returns>
        int Update(object obj);
        /// <summary>
        /// 根据条件删除表中的记录
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="filter">过滤条件</param>
        /// <returns>受影响的行数</returns>
        int Delete(string tableName, string filter);
        /// <summary>
        /// 根据对象删除表中的记录
        /// </summary>
        /// <param name="obj">要删除的对象</param>
        /// <returns>受影响的行数</returns>
        int Delete(object obj);
        #endregion

        #region 事务相关
        /// <summary>
        /// 开始事务
        /// </summary>
        void BeginTransaction();
        /// <summary>
        /// 提交事务
        /// </summary>
        void Commit();
        /// <summary>
        /// 回滚事务
        /// </summary>
        void RollBack();
        #endregion

        #endregion
    }
}
