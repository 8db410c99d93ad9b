/*
 * Maps an object's class and public properties to a table description by reflection: DbTable on
 * the class gives the table name, and DbField, PrimaryKey, Insert and Update on properties mark
 * columns and their roles. TableInfo.GetTableInfo reads these attributes from one instance and
 * returns a TableInfo whose Fields list holds one FieldInfo for each property carrying DbField,
 * together with that property's current value. The table name can get a prefix taken from the
 * "tabPrefix" application setting. The result is a snapshot, so later changes to the object do not
 * show up in the returned values.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ValriZo.Data
{


    #region 属性解释
    /// <summary>
    /// 指定表名属性解释
    /// </summary>
    public class DbTable : Attribute
    {
        #region 定义变量和读取属性
        /// <summary>
        /// Stays null when the parameterless or bool-only constructor is used, and GetTableInfo
        /// then falls back to the class name.
        /// </summary>
        private string tableName;
        /// <summary>
        /// 表名称
        /// </summary>
        public string TableName
        {
            get { return tableName; }
        }

        /// <summary>
        /// Defaults to true, so only the two constructors that take a bool can turn the configured
        /// prefix off.
        /// </summary>
        private bool addPrefix = true;
        /// <summary>
        /// 表前缀
        /// </summary>
        public bool AddPrefix
        {
            get { return addPrefix; }
        }
        #endregion

        #region 定义构造函数
        /// <summary>
        /// 默认
        /// </summary>
        public DbTable()
        {
        }

        /// <summary>
        /// 指定表名
        /// </summary>
        /// <param name="tableName">表名称</param>
        public DbTable(string tableName)
        {
            this.tableName = tableName;
        }

        /// <summary>
        /// 是否添加前缀
        /// </summary>
        /// <param name="addPrefix">表前缀</param>
        public DbTable(bool addPrefix)
        {
            this.addPrefix = addPrefix;
        }

        /// <summary>
        /// 指定表名和是否添加前缀
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="addPrefix">表前缀</param>
        public DbTable(string tableName, bool addPrefix)
        {
            this.tableName = tableName;
            this.addPrefix = addPrefix;
        }
        #endregion
    }

    /// <summary>
    /// 指定字段名属性解释
    /// </summary>
    public class DbField : Attribute
    {
        #region 定义变量和读取属性
        /// <summary>
        /// Null unless a name is given, and GetTableInfo then uses the property's own name as the
        /// column name.
        /// </summary>
        private string fieldName;
        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName
        {
            get { return fieldName; }
        }
        #endregion

        #region 定义构造函数
        /// <summary>
        /// 默认
        /// </summary>
        public DbField()
        {
        }

        /// <summary>
        /// 指定字段名
        /// </summary>
        /// <param name="fieldName">字段名</param>
        public DbField(string fieldName)
        {
            this.fieldName = fieldName;
        }
        #endregion
    }

    /// <summary>
    /// 指定主键属性解释
    /// </summary>
    public class PrimaryKey : Attribute
    {
        /// <summary>
        /// 指定主键
        /// </summary>
        public PrimaryKey()
        {
        }
    }

    /// <summary>
    /// 指定插入属性解释
    /// </summary>
    public class Insert : Attribute
    {
        /// <summary>
        /// 指定插入字段
        /// </summary>
        public Insert()
        {
        }
    }

    /// <summary>
    /// 指定更新属性解释
    /// </summary>
    public class Update : Attribute
    {
        /// <summary>
        /// 指定更新字段
        /// </summary>
        public Update()
        {
        }
    }
    #endregion

    #region 表结构体
    /// <summary>
    /// TableInfos API说明类
    /// </summary>
    public class TableInfo
    {
        #region 定义变量和读取属性
        /// <summary>
        /// 表名称
        /// </summary>
        private string tableName;
        public string TableName
        {
            get { return tableName; }
        }
        /// <summary>
        /// Public and mutable. Inside this namespace FieldInfo means ValriZo.Data.FieldInfo below,
        /// not System.Reflection.FieldInfo, because types in the enclosing namespace win over using
        /// directives.
        /// </summary>
        public List<FieldInfo> Fields = new List<FieldInfo>();
        #endregion

        #region 定义构造函数
        /// <summary>
        /// 默认
        /// </summary>
        public TableInfo()
        {
        }

        /// <summary>
        /// 指定表名字
        /// </summary>
        /// <param name="tableName">表名字</param>
        public TableInfo(string tableName)
        {
            this.tableName = tableName;
        }
        #endregion

        #region 获取表信息结构体
        /// <summary>
        /// 获取表信息结构体
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>表信息结构体</returns>
        public static TableInfo GetTableInfo(object obj)
        {
            // Starts with a null name and empty Fields, which is exactly what the caller gets back
            // when the class carries no attributes at all.
            TableInfo tableInfo = new TableInfo();
            Type type = obj.GetType();
            // Passing false ignores attributes declared on base classes, so a DbTable on a parent
            // type is not seen here.
            object[] attrs = type.GetCustomAttributes(false);
            // This only checks for any class attribute at all. A class with some other attribute
            // but no DbTable still has its fields collected, and its TableName stays null.
            if (attrs.Length < 1)
            {
                return tableInfo;
            }
            foreach (object attr in attrs)
            {
                DbTable dbTable = attr as DbTable;
                if (dbTable != null)
                {
                    // Example: class User marked [DbTable] with a "tabPrefix" setting of "t_"
                    // gives "t_User", while [DbTable("member", false)] gives "member".
                    if (String.IsNullOrEmpty(dbTable.TableName))
                    {
                        tableInfo.tableName = dbTable.AddPrefix ? AppSettings.Get("tabPrefix") + type.Name : type.Name;
                    }
                    else
                    {
                        tableInfo.tableName = dbTable.AddPrefix ? AppSettings.Get("tabPrefix") + dbTable.TableName : dbTable.TableName;
                    }
                }
            }
            // Without binding flags this returns public instance and static properties. Non-public
            // properties are never mapped, and the order is not guaranteed to match the
            // declaration order.
            PropertyInfo[] properties = type.GetProperties();
            if (properties.Length > 0)
            {
                foreach (PropertyInfo property in properties)
                {
                    // A new FieldInfo for each property. Its flags stay false unless the matching
                    // attribute is present.
                    FieldInfo fieldInfo = new FieldInfo();
                    // Attribute order does not matter because each attribute sets a separate part
                    // of fieldInfo. PrimaryKey, Insert or Update on a property without DbField is
                    // dropped by the check below.
                    foreach (object attr in property.GetCustomAttributes(false))
                    {
                        DbField attrField = attr as DbField;
                        if (attrField != null)
                        {
                            if (String.IsNullOrEmpty(attrField.FieldName))
                            {
                                fieldInfo.FieldName = property.Name;
                            }
                            else
                            {
                                fieldInfo.FieldName = attrField.FieldName;
                            }
                        }
                        else if (attr is PrimaryKey)
                        {
                            fieldInfo.PramaryKey = true;
                        }
                        else if (attr is Insert)
                        {
                            fieldInfo.Insert = true;
                        }
                        else if (attr is Update)
                        {
                            fieldInfo.Update = true;
                        }
                    }
                    // Only DbField sets FieldName, so this keeps exactly the properties marked
                    // with DbField.
                    if (!String.IsNullOrEmpty(fieldInfo.FieldName))
                    {
                        // Reads the value at this moment through the property getter. The null
                        // index argument is for non-indexed properties.
                        fieldInfo.Value = property.GetValue(obj, null);
                        tableInfo.Fields.Add(fieldInfo);
                    }
                }
            }
            return tableInfo;
        }
        #endregion
    }

    /// <summary>
    /// 字段信息结构体
    /// </summary>
    public class FieldInfo
    {
        #region 定义变量和读取属性
        /// <summary>
        /// Plain holder filled by GetTableInfo or by the five-argument constructor. The value is
        /// kept as object, so value types arrive boxed.
        /// </summary>
        private string fieldName;
        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        private bool pramaryKey;
        /// <summary>
        /// 标识主键
        /// </summary>
        public bool PramaryKey
        {
            get { return pramaryKey; }
            set { pramaryKey = value; }
        }

        private bool insert;
        /// <summary>
        /// 标识需要插入
        /// </summary>
        public bool Insert
        {
            get { return insert; }
            set { insert = value; }
        }

        private bool update;
        /// <summary>
        /// 标识需要修改
        /// </summary>
        public bool Update
        {
            get { return update; }
            set { update = value; }
        }

        private object value;
        /// <summary>
        /// 字段值
        /// </summary>
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }
        #endregion

        #region 定义构造函数
        /// <summary>
        /// 默认
        /// </summary>
        public FieldInfo()
        {
        }

        /// <summary>
        /// 指定参数
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="value">字段值</param>
        /// <param name="pramaryKey">主键标识</param>
        /// <param name="insert">插入标识</param>
        /// <param name="update">更新标识</param>
        public FieldInfo(string fieldName, object value, bool pramaryKey, bool insert, bool update)
        {
            this.fieldName = fieldName;
            this.value = value;
            this.pramaryKey = pramaryKey;
            this.insert = insert;
            this.update = update;
        }
        #endregion
    }
    #endregion
}
