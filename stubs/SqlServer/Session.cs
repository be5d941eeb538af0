// One client connection of the stand-in for SQL Server: its requests, run on its own SQLite connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public class Session : IDisposable
    {
        private const ushort ProcIdExecuteSql = 10;
        private const ushort BeginTransaction = 5, CommitTransaction = 7;

        private readonly SqliteConnection connection;
        private int packetSize = 4096;
        private long transaction;
        private static long transactions;

        /// <summary>The session's language, as SET LANGUAGE left it; datename reads it.</summary>
        public string Language = "us_english";

        public Session(string connectionString)
        {
            connection = new SqliteConnection(connectionString);
            connection.Open();
            Dialect.Register(connection, this);
        }

        public void Dispose()
        {
            connection.Dispose();
        }

        /// <summary>Runs SQL in SQLite's own dialect (the files named at start).</summary>
        public void Run(string sql)
        {
            using (SqliteCommand command = new SqliteCommand(sql, connection))
                command.ExecuteNonQuery();
        }

        public void Serve(Stream stream)
        {
            while (true)
            {
                byte type, status;
                byte[] message = Tds.ReadMessage(stream, out type, out status);
                if (message == null) return;
                if ((status & Tds.StatusResetConnection) != 0) Reset();
                TokenWriter reply = new TokenWriter();
                switch (type)
                {
                    case Tds.PreLogin:
                        Tds.WriteMessage(stream, Tds.PreLoginReply(), packetSize);
                        continue;
                    case Tds.Login7:
                        Login(message, reply);
                        break;
                    case Tds.SqlBatch:
                        {
                            TdsReader reader = new TdsReader(message);
                            reader.SkipAllHeaders();
                            Execute(reader.ReadUnicode((int)(message.Length - reader.BaseStream.Position) / 2), new Dictionary<string, object>(), reply, TokenWriter.Done);
                            break;
                        }
                    case Tds.Rpc:
                        Rpc(message, reply);
                        break;
                    case Tds.TransactionManager:
                        Transaction(message, reply);
                        break;
                    default:
                        // Any other packet type, such as an attention sent to cancel a request,
                        // throws and ends the connection, whereas SQL Server answers an attention
                        // with a DONE token.
                        throw new IOException("packet type " + type);
                }
                Tds.WriteMessage(stream, reply.ToArray(), packetSize);
            }
        }

        /// <summary>A pooled connection's next request clears the session: its settings and any open transaction.</summary>
        private void Reset()
        {
            // Only the language and an open transaction are reset, whereas SQL Server's reset also
            // clears other session state such as temporary tables and SET options.
            Language = "us_english";
            if (transaction != 0) Rollback();
        }

        private void Login(byte[] message, TokenWriter reply)
        {
            // Only the packet size is read from the login, and no user, password or database is
            // checked, so every login succeeds, unlike SQL Server.
            packetSize = BitConverter.ToInt32(message, 8);
            reply.EnvChange(1, "Solvatec", "master");
            reply.EnvChange(4, packetSize.ToString(), "4096");
            reply.EnvChange(7, Tds.Collation, new byte[0]);
            reply.LoginAck();
            reply.DoneToken(TokenWriter.Done, 0, 0);
        }

        private void Transaction(byte[] message, TokenWriter reply)
        {
            TdsReader reader = new TdsReader(message);
            reader.SkipAllHeaders();
            // Only the request type is read, so the isolation level and transaction name that SQL
            // Server takes with a begin request are ignored.
            ushort request = reader.ReadUInt16();
            if (request == BeginTransaction)
            {
                Run("BEGIN IMMEDIATE");
                transaction = Interlocked.Increment(ref transactions);
                reply.EnvChange(8, BitConverter.GetBytes(transaction), new byte[0]);
            }
            else
            {
                byte[] descriptor = BitConverter.GetBytes(transaction);
                // Every request other than begin and commit, a save point included, rolls back the
                // whole transaction, unlike SQL Server.
                if (request == CommitTransaction) Run("COMMIT");
                else Rollback();
                transaction = 0;
                reply.EnvChange(request == CommitTransaction ? (byte)9 : (byte)10, new byte[0], descriptor);
            }
            reply.DoneToken(TokenWriter.Done, 0, 0);
        }

        private void Rollback()
        {
            transaction = 0;
            if (SQLitePCL.raw.sqlite3_get_autocommit(connection.Handle) == 0) Run("ROLLBACK");
        }

        private void Rpc(byte[] message, TokenWriter reply)
        {
            TdsReader reader = new TdsReader(message);
            reader.SkipAllHeaders();
            ushort nameLength = reader.ReadUInt16();
            string procedure = nameLength == 0xFFFF ? null : reader.ReadUnicode(nameLength);
            ushort procId = nameLength == 0xFFFF ? reader.ReadUInt16() : (ushort)0;
            reader.ReadUInt16();

            List<string> names = new List<string>();
            List<object> values = new List<object>();
            List<bool> outputs = new List<bool>();
            while (!reader.AtEnd)
            {
                names.Add(reader.ReadBVarChar());
                outputs.Add((reader.ReadByte() & 1) != 0);
                values.Add(reader.ReadTypedValue());
            }

            Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, object> returned = new Dictionary<string, object>();
            bool ok;
            // Only sp_executesql sent by its id runs SQL here; a procedure sent by name,
            // sp_executesql included, goes to Procedures.Call, whereas SQL Server runs
            // sp_executesql by name too.
            if (procedure == null && procId == ProcIdExecuteSql)
            {
                for (int i = 2; i < names.Count; i++) parameters[names[i]] = values[i];
                ok = Execute((string)values[0], parameters, reply, TokenWriter.DoneInProc);
            }
            else
            {
                for (int i = 0; i < names.Count; i++) parameters[names[i]] = values[i];
                ok = Procedures.Call(procedure ?? procId.ToString(), parameters, returned, this, reply);
            }
            // Output parameters come back only as strings, and any other value comes back as null,
            // whereas SQL Server returns them in their declared types.
            for (int i = 0; i < names.Count; i++)
                if (outputs[i]) reply.ReturnValue((ushort)i, names[i], returned.TryGetValue(names[i], out object value) ? value as string : null);
            reply.ReturnStatus(ok ? 0 : -6);
            reply.DoneToken(TokenWriter.DoneProc, ok ? (ushort)0 : TokenWriter.DoneError, 0);
        }

        /// <summary>
        /// Runs a batch in SQL Server's dialect, writing each statement's results and its DONE token;
        /// an error ends the batch with an ERROR token. Inside a procedure the DONE tokens are
        /// DONEINPROC and the caller writes the last token.
        /// </summary>
        public bool Execute(string batch, Dictionary<string, object> parameters, TokenWriter reply, byte done)
        {
            bool inProc = done == TokenWriter.DoneInProc;
            List<Statement> statements;
            try
            {
                statements = Dialect.Translate(batch, this);
            }
            catch (Exception e)
            {
                return Fail(e.Message, reply, done);
            }
            for (int i = 0; i < statements.Count; i++)
            {
                ushort more = inProc || i < statements.Count - 1 ? TokenWriter.DoneMore : (ushort)0;
                try
                {
                    long count = Query(statements[i], parameters, reply);
                    reply.DoneToken(done, (ushort)(more | (count >= 0 ? TokenWriter.DoneCount : 0)), Math.Max(count, 0));
                }
                catch (SqliteException e)
                {
                    return Fail(e.Message, reply, done);
                }
            }
            if (statements.Count == 0 && !inProc) reply.DoneToken(done, 0, 0);
            return true;
        }

        private static bool Fail(string message, TokenWriter reply, byte done)
        {
            reply.Error(message);
            if (done != TokenWriter.DoneInProc) reply.DoneToken(done, TokenWriter.DoneError, 0);
            return false;
        }

        /// <summary>Runs one statement; its rows, if any, go to the reply. Gives the row count, or -1.</summary>
        public long Query(Statement statement, Dictionary<string, object> parameters, TokenWriter reply)
        {
            List<Column> columns;
            long count;
            List<object[]> rows = Read(statement, parameters, out columns, out count);
            if (columns == null) return count;
            reply.ColumnMetadata(columns);
            foreach (object[] row in rows) reply.Row(columns, row);
            return rows.Count;
        }

        /// <summary>Runs one statement and gives its rows and columns (null when it gives none, with the count of rows it changed).</summary>
        public List<object[]> Read(Statement statement, Dictionary<string, object> parameters, out List<Column> columns, out long count)
        {
            using (SqliteCommand command = new SqliteCommand(statement.Sql, connection))
            {
                foreach (KeyValuePair<string, object> p in parameters)
                    command.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    columns = null;
                    count = reader.RecordsAffected;
                    List<object[]> rows = new List<object[]>();
                    if (reader.FieldCount == 0) return rows;
                    string[] declared = new string[reader.FieldCount];
                    for (int i = 0; i < declared.Length; i++) declared[i] = reader.GetDataTypeName(i);
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    columns = new List<Column>();
                    for (int i = 0; i < declared.Length; i++)
                    {
                        string name = reader.GetName(i);
                        string expression = i < statement.Expressions.Count ? statement.Expressions[i] : null;
                        columns.Add(Types.Of(name, statement.Converted.TryGetValue(name, out string type) ? type : declared[i], expression, rows, i));
                    }
                    count = rows.Count;
                    return rows;
                }
            }
        }
    }
}
