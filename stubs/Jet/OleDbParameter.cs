// Stand-in for System.Data.OleDb.OleDbParameter of the Jet/ACE OLE DB provider. As with Jet,
// parameters bind by position, not by name.
namespace System.Data.OleDb
{
    internal class OleDbParameter
    {
        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public DbType DbType { get; set; }
        public int Size { get; set; }
        public ParameterDirection Direction { get; set; }
    }
}
