// Stand-in for Microsoft SQL Server (which can't be had here): a small TDS 7.4 endpoint on
// 127.0.0.1 that answers what System.Data.SqlClient sends -- prelogin, login7 (no encryption;
// any login is taken, there are no accounts), SQL batches, sp_executesql RPCs and transaction
// manager requests -- by running the SQL on a SQLite file through Mono.Data.Sqlite.
// Usage: mono TdsServer.exe <port> <database file>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace TdsServer
{
    public class TdsServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string dbFile;
        private readonly List<TcpClient> clients = new List<TcpClient>();

        public TdsServer(int port, string dbFile)
        {
            this.dbFile = dbFile;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: TdsServer.exe <port> <database file>");
                return 2;
            }
            new TdsServer(int.Parse(args[0]), args[1]).Start();
            Console.WriteLine("TDS on 127.0.0.1," + args[0] + " -> " + Path.GetFullPath(args[1]));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        lock (clients) clients.Add(client);
                        new Thread(() => new Session(client, dbFile).Run()) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { } // listener stopped
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
            lock (clients) foreach (TcpClient c in clients) c.Close();
        }
    }

    /// <summary>One client connection with its own SQLite connection.</summary>
    internal class Session
    {
        private const byte Batch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, Login = 0x10,
            TransactionManager = 0x0E, PreLogin = 0x12;
        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly string dbFile;
        private SqliteConnection db;
        private int packetSize = 4096;
        private long transactionId; // 0 while no transaction is open

        public Session(TcpClient client, string dbFile)
        {
            this.client = client;
            this.dbFile = dbFile;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                using (client)
                using (db = new SqliteConnection("Data Source=" + dbFile))
                {
                    db.Open();
                    byte type, status;
                    byte[] msg;
                    while (Receive(out type, out status, out msg))
                    {
                        // Only an open transaction is rolled back on a reset; SQL Server's
                        // connection reset also clears other session state, such as temporary
                        // tables and SET options.
                        if ((status & 0x08) != 0 && transactionId != 0) // reset of a pooled connection
                        {
                            Exec("ROLLBACK");
                            transactionId = 0;
                        }
                        TdsWriter w = new TdsWriter();
                        switch (type)
                        {
                            case PreLogin: w.PreLoginReply(); break;
                            case Login: OnLogin(msg, w); break;
                            case Batch: RunSql(Encoding.Unicode.GetString(msg, SkipHeaders(msg), msg.Length - SkipHeaders(msg)), null, w, false); break;
                            case Rpc: OnRpc(msg, w); break;
                            case TransactionManager: OnTransaction(msg, w); break;
                            // Each request runs to the end before the next message is read, so an
                            // attention cancels nothing and only gets its DONE acknowledgement;
                            // SQL Server stops the request that is still running.
                            case Attention: w.Done(TdsWriter.DoneToken, 0x20, 0, 0); break;
                            default: w.Error("TDS message type " + type + " is not supported"); w.Done(TdsWriter.DoneToken, 0x02, 0, 0); break;
                        }
                        Send(w.ToArray());
                    }
                }
            }
            catch (IOException) { } // client went away
            catch (ObjectDisposedException) { }
        }

        private bool Receive(out byte type, out byte status, out byte[] msg)
        {
            MemoryStream body = new MemoryStream();
            type = status = 0;
            byte[] header = new byte[8];
            do
            {
                if (!ReadFull(header, 8)) { msg = null; return false; }
                type = header[0];
                status = body.Length == 0 ? header[1] : (byte)(status | header[1]);
                int len = (header[2] << 8 | header[3]) - 8;
                byte[] data = new byte[len];
                if (!ReadFull(data, len)) { msg = null; return false; }
                body.Write(data, 0, len);
            } while ((header[1] & 0x01) == 0);
            msg = body.ToArray();
            return true;
        }

        private bool ReadFull(byte[] buf, int count)
        {
            for (int got = 0, n; got < count; got += n)
                if ((n = stream.Read(buf, got, count - got)) <= 0) return false;
            return true;
        }

        private void Send(byte[] data)
        {
            int max = packetSize - 8, id = 1;
            for (int off = 0; off < data.Length || off == 0; off += max)
            {
                int len = Math.Min(max, data.Length - off);
                bool last = off + len >= data.Length;
                byte[] packet = new byte[len + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((len + 8) >> 8);
                packet[3] = (byte)(len + 8);
                // Every session reports the same spid, 52, where SQL Server gives each session its
                // own.
                packet[5] = 52; // spid
                packet[6] = (byte)id++;
                Array.Copy(data, off, packet, 8, len);
                stream.Write(packet, 0, packet.Length);
                if (last) break;
            }
        }

        private void OnLogin(byte[] msg, TdsWriter w)
        {
            int requested = BitConverter.ToInt32(msg, 8);
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            // The database named at login is only echoed back in the ENVCHANGE; every session
            // works on the same SQLite file, whereas SQL Server switches to that database or
            // refuses the login.
            string database = Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, 68), BitConverter.ToUInt16(msg, 70) * 2);
            w.EnvChange(1, database, "master");
            w.EnvChangeBytes(7, TdsWriter.Collation, new byte[0]);
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.LoginAck();
            w.Done(TdsWriter.DoneToken, 0, 0, 0);
        }

        /// <summary>Skips ALL_HEADERS (total length first) at the start of batch, RPC and TM messages.</summary>
        private static int SkipHeaders(byte[] msg)
        {
            return msg.Length >= 4 ? BitConverter.ToInt32(msg, 0) : 0;
        }

        private void OnRpc(byte[] msg, TdsWriter w)
        {
            int p = SkipHeaders(msg);
            int nameLen = BitConverter.ToUInt16(msg, p); p += 2;
            string proc;
            if (nameLen == 0xFFFF) { proc = BitConverter.ToUInt16(msg, p) == 10 ? "sp_executesql" : "#" + BitConverter.ToUInt16(msg, p); p += 2; }
            else { proc = Encoding.Unicode.GetString(msg, p, nameLen * 2); p += nameLen * 2; }
            p += 2; // option flags
            List<KeyValuePair<string, object>> args = new List<KeyValuePair<string, object>>();
            try
            {
                while (p < msg.Length)
                {
                    string name = TdsReader.BVarChar(msg, ref p);
                    p++; // status flags
                    args.Add(new KeyValuePair<string, object>(name, TdsReader.Value(msg, ref p)));
                }
            }
            catch (NotSupportedException e)
            {
                w.Error(e.Message);
                w.Done(TdsWriter.DoneProcToken, 0x02, 0, 0);
                return;
            }
            // Only sp_executesql runs; any other procedure, whether named or given by id, is
            // answered as not found, where SQL Server would run it.
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count < 1)
            {
                w.Error("Could not find stored procedure '" + proc + "'.");
                w.Done(TdsWriter.DoneProcToken, 0x02, 0, 0);
                return;
            }
            // args[1] is the @params declaration; the values follow it by name.
            RunSql((string)args[0].Value, args.GetRange(Math.Min(2, args.Count), Math.Max(0, args.Count - 2)), w, true);
        }

        private void OnTransaction(byte[] msg, TdsWriter w)
        {
            int p = SkipHeaders(msg);
            int request = BitConverter.ToUInt16(msg, p); p += 2;
            try
            {
                if (request == 5) // begin: isolation level, name
                {
                    // The isolation level and name sent with the request are ignored and a plain
                    // SQLite BEGIN is run; SQL Server opens the transaction at the requested
                    // level.
                    Begin(w);
                }
                else if (request == 7 || request == 8) // commit / rollback: name, flags (1 = begin anew)
                {
                    TdsReader.BVarChar(msg, ref p);
                    bool again = (msg[p] & 1) != 0;
                    long old = transactionId;
                    Exec(request == 7 ? "COMMIT" : "ROLLBACK");
                    transactionId = 0;
                    w.EnvChangeBytes(request == 7 ? (byte)9 : (byte)10, new byte[0], BitConverter.GetBytes(old));
                    if (again) Begin(w);
                }
                else
                {
                    // Other requests, such as save points, get an error here; SQL Server supports
                    // them.
                    throw new NotSupportedException("Transaction manager request " + request + " is not supported");
                }
                w.Done(TdsWriter.DoneToken, 0, 0, 0);
            }
            catch (Exception e) when (e is SqliteException || e is NotSupportedException)
            {
                w.Error(e.Message);
                w.Done(TdsWriter.DoneToken, 0x02, 0, 0);
            }
        }

        private static long lastTransactionId;

        private void Begin(TdsWriter w)
        {
            Exec("BEGIN");
            transactionId = Interlocked.Increment(ref lastTransactionId);
            w.EnvChangeBytes(8, BitConverter.GetBytes(transactionId), new byte[0]);
        }

        private void Exec(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, db)) cmd.ExecuteNonQuery();
        }

        /// <summary>Runs each statement of a batch; a batch ends with DONE, an RPC with RETURNSTATUS and DONEPROC.</summary>
        private void RunSql(string sql, List<KeyValuePair<string, object>> args, TdsWriter w, bool rpc)
        {
            List<string> statements = TSql.Statements(sql);
            byte done = rpc ? TdsWriter.DoneInProcToken : TdsWriter.DoneToken;
            bool failed = false;
            for (int i = 0; i < statements.Count && !failed; i++)
            {
                ushort more = (ushort)(rpc || i < statements.Count - 1 ? 0x01 : 0);
                try
                {
                    using (SqliteCommand cmd = new SqliteCommand(statements[i], db))
                    {
                        if (args != null)
                            foreach (KeyValuePair<string, object> a in args)
                                cmd.Parameters.Add(new SqliteParameter(a.Key, a.Value ?? DBNull.Value));
                        using (SqliteDataReader r = cmd.ExecuteReader())
                        {
                            if (r.FieldCount > 0)
                                w.Done(done, (ushort)(more | 0x10), 0xC1, w.ResultSet(r));
                            else
                                w.Done(done, (ushort)(more | 0x10), 0xC3, Math.Max(0, r.RecordsAffected));
                        }
                    }
                }
                catch (SqliteException e)
                {
                    w.Error(e.Message);
                    w.Done(done, (ushort)(more | 0x02), 0, 0);
                    failed = true;
                }
            }
            if (statements.Count == 0 && !rpc) w.Done(done, 0, 0, 0);
            if (rpc)
            {
                w.ReturnStatus(failed ? -6 : 0);
                w.Done(TdsWriter.DoneProcToken, (ushort)(failed ? 0x02 : 0), 0, 0);
            }
        }
    }
}
