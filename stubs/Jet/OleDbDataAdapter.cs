// Stand-in for System.Data.OleDb.OleDbDataAdapter of the Jet/ACE OLE DB provider: fills a table
// named "Table" from the command, with the column types Jet gives.
namespace System.Data.OleDb
{
    internal class OleDbDataAdapter
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand command)
        {
            this.command = command;
        }

        public int Fill(DataSet dataSet)
        {
            DataTable table = new DataTable("Table");
            using (OleDbDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // Repeated names get a number, as the .NET adapters do: 名称, 名称1.
                    string name = reader.GetName(i), unique = name;
                    for (int n = 1; table.Columns.Contains(unique); n++)
                        unique = name + n;
                    table.Columns.Add(unique, reader.GetFieldType(i));
                }
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            table.AcceptChanges();
            dataSet.Tables.Add(table);
            return table.Rows.Count;
        }
    }
}
