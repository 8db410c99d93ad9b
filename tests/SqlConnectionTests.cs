/*
 * Runs ValriZo's IConnection operations through SqlClient against a local TDS server, started on a
 * free loopback port and backed by a temporary file. The constructor starts the server and creates
 * a Users table with an identity key. Dispose stops the server and deletes the file. xUnit builds
 * a new instance for each test, so every test starts with an empty table.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ValriZo.Data;
using Xunit;
using User = Tests.TextTests.User;

namespace Tests
{
    /// <summary>ValriZo's SqlConnection over System.Data.SqlClient, against the TDS stand-in (stubs/TdsServer).</summary>
    public class SqlConnectionTests : IDisposable
    {
        private readonly string dbFile = Path.GetTempFileName();
        private readonly TdsServer.TdsServer server;
        private readonly string conStr;

        public SqlConnectionTests()
        {
            // Binding port 0 lets the OS pick a free port. The listener is stopped again so the
            // server can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = new TdsServer.TdsServer(port, dbFile);
            server.Start();
            // Pooling=false makes each Create open its own connection rather than reuse one from a
            // pool.
            conStr = "Data Source=127.0.0.1," + port + ";Initial Catalog=shop;User ID=sa;Password=x;Pooling=false";
            using (IConnection conn = ConnectionFactory.Create(conStr, false))
            {
                conn.ExecuteNoneQuery("CREATE TABLE Users (ID INT IDENTITY(1,1) PRIMARY KEY, UserName NVARCHAR(50))");
            }
        }

        public void Dispose()
        {
            server.Dispose();
            File.Delete(dbFile);
        }

        private static int Count(IConnection conn)
        {
            return Convert.ToInt32(conn.ExecuteScalar("SELECT COUNT(*) FROM Users"));
        }

        [Fact]
        public void Insert_update_delete_and_reads_go_through_sql_server()
        {
            using (IConnection conn = ConnectionFactory.Create(conStr, false))
            {
                Assert.IsType<SqlConnection>(conn);
                conn.AddParameter("UserName", "张三");
                // Given "" as a second argument, Insert returns the new identity, which the WHERE
                // clauses below use. Without it, as on the next call, Insert returns the affected
                // row count of 1. Each insert and update is preceded by its own AddParameter.
                int id = conn.Insert("Users", "");
                conn.AddParameter("UserName", "李四");
                Assert.Equal(1, conn.Insert("Users"));
                conn.AddParameter("UserName", "王五");
                Assert.Equal(1, conn.Update("Users", "ID=" + id));
                DataTable table = conn.ExecuteTable("SELECT ID, UserName FROM Users ORDER BY ID");
                // The update renamed the first row, so ordering by ID lists the renamed row before
                // the second insert.
                Assert.Equal(new[] { "王五", "李四" }, table.Rows.Cast<DataRow>().Select(r => (string)r["UserName"]));
                Assert.Equal(id, Convert.ToInt32(table.Rows[0]["ID"]));
                Assert.Equal(1, conn.Delete("Users", "ID=" + id));
                Assert.Equal("李四", conn.ExecuteScalar("SELECT UserName FROM Users"));
            }
        }

        [Fact]
        public void Connection_string_of_three_keys_reaches_sql_server()
        {
            // Server, database and login, no trailing semicolon.
            using (IConnection conn = ConnectionFactory.Create(conStr.Substring(0, conStr.IndexOf(";Password")), false))
                Assert.Equal(0, Count(conn));
        }

        [Fact]
        public void Transaction_rolls_back_then_commits()
        {
            using (IConnection conn = ConnectionFactory.Create(conStr, false))
            {
                conn.BeginTransaction();
                conn.AddParameter("UserName", "a");
                conn.Insert("Users");
                conn.RollBack();
                Assert.Equal(0, Count(conn));
                conn.BeginTransaction();
                conn.AddParameter("UserName", "b");
                conn.Insert("Users");
                conn.Commit();
                // Commit ends the transaction, so TransIsBegin is false again.
                Assert.False(conn.TransIsBegin);
                Assert.Equal(1, Count(conn));
            }
        }

        [Fact]
        public void Objects_insert_update_delete_by_their_TableInfo()
        {
            using (IConnection conn = ConnectionFactory.Create(conStr, false))
            {
                // User is mapped to Users through its TableInfo, and its ID identifies the row for
                // Update and Delete.
                int id = conn.Insert(new User { Name = "a" }, "");
                Assert.Equal(1, conn.Update(new User { ID = id, Name = "b" }));
                Assert.Equal("b", conn.ExecuteScalar("SELECT UserName FROM Users WHERE ID=" + id));
                Assert.Equal(1, conn.Delete(new User { ID = id }));
                Assert.Equal(0, Count(conn));
            }
        }
    }
}
