// Stand-in for System.Data.OleDb.OleDbTransaction of the Jet/ACE OLE DB provider: a SQLite
// transaction. As with OLE DB, Connection is null once the transaction is committed or rolled back.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbTransaction : IDisposable
    {
        private readonly SqliteTransaction inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            Connection = connection;
            this.inner = inner;
        }

        public OleDbConnection Connection { get; private set; }

        public void Commit()
        {
            inner.Commit();
            Connection = null;
        }

        public void Rollback()
        {
            inner.Rollback();
            Connection = null;
        }

        public void Dispose()
        {
            inner.Dispose();
            Connection = null;
        }
    }
}
