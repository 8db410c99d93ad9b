using ValriZo.Data;
using Core;

namespace ClothingSales
{
    public class BaseForm
    {
        public static IConnection _conn = null;
        public static 操作员信息 LoginUser = null;

        public static IConnection conn
        {
            get
            {
                if (_conn == null)
                {
                    // Created on first read and then reused, so every caller shares this one
                    // connection.
                    _conn =  ConnectionFactory.Create();
                }
                return _conn;
            }
        }
    }
}
