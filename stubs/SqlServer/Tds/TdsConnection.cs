// SQL Server stand-in: one client connection (TDS 7.4), with its engine session.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using SqlServerStandIn.Engine;

namespace SqlServerStandIn.Tds
{
    sealed class TdsConnection
    {
        const byte PktBatch = 0x01, PktRpc = 0x03, PktReply = 0x04, PktAttention = 0x06, PktTransMgr = 0x0E, PktLogin = 0x10, PktPrelogin = 0x12;

        readonly Socket socket;
        readonly Stream stream;
        readonly ISqlEngine engine;
        readonly ushort spid;
        readonly string serverName;
        ISqlSession session;
        string loginDatabase;
        int packetSize = 4096;
        long transactionId, nextTransactionId;
        readonly Dictionary<int, string[]> prepared = new Dictionary<int, string[]>();
        int nextHandle = 1;

        public TdsConnection(Socket socket, ISqlEngine engine, ushort spid)
        {
            this.socket = socket;
            stream = new NetworkStream(socket, true);
            this.engine = engine;
            this.spid = spid;
            // The server name is always the machine name followed by \SQLEXPRESS, whatever
            // instance was asked for, whereas SQL Server reports the name of its own configured
            // instance.
            serverName = Environment.MachineName + "\\SQLEXPRESS";
            nextTransactionId = (long)spid << 32;
        }

        public void Close() { try { socket.Close(); } catch (Exception) { } }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte[] payload = ReadMessage(out byte type, out byte status);
                    if (payload == null) break;
                    if (type == PktLogin && session == null) { if (!Login(payload)) break; continue; }
                    if (type == PktPrelogin) { Send(Prelogin()); continue; }
                    if (type == PktAttention) { var a = new TdsWriter(); a.Done(TdsWriter.TokDone, TdsWriter.DoneAttn, 0, 0); Send(a); continue; }
                    TdsWriter w;
                    try
                    {
                        if (session == null) throw new InvalidOperationException("login required");
                        if ((status & 0x08) != 0) ResetSession();
                        switch (type)
                        {
                            case PktBatch: w = Batch(payload); break;
                            case PktRpc: w = Rpc(payload); break;
                            case PktTransMgr: w = TransMgr(payload); break;
                            default: throw new NotSupportedException("TDS packet type " + type + " is not supported");
                        }
                    }
                    catch (SqlEngineException e) { w = ErrorResponse(e.Error); }
                    catch (Exception e) when (!(e is IOException) && !(e is SocketException))
                    {
                        Console.Error.WriteLine("request failed: " + e);
                        w = ErrorResponse(new SqlError { Number = 50000, Class = 16, Message = e.Message });
                    }
                    Send(w);
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("connection failed: " + e); }
            finally
            {
                try { session?.Dispose(); } catch (Exception e) { Console.Error.WriteLine("session dispose failed: " + e.Message); }
                session = null;
                Close();
            }
        }

        // ---- packets ----

        byte[] ReadMessage(out byte type, out byte status)
        {
            type = 0; status = 0;
            var header = new byte[8];
            var body = new MemoryStream();
            for (bool first = true; ; first = false)
            {
                if (!ReadExactly(header, 8)) return null;
                if (first) { type = header[0]; status = header[1]; }
                int len = (header[2] << 8) | header[3];
                if (len < 8) throw new IOException("bad packet length");
                var data = new byte[len - 8];
                if (!ReadExactly(data, data.Length)) return null;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        bool ReadExactly(byte[] buf, int count)
        {
            for (int got = 0; got < count;)
            {
                int n = stream.Read(buf, got, count - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        void Send(TdsWriter w) => Send(w.ToArray());

        void Send(byte[] data)
        {
            int chunk = packetSize - 8, id = 1;
            var outp = new MemoryStream();
            for (int off = 0; ; off += chunk)
            {
                int n = Math.Min(chunk, data.Length - off);
                bool last = off + n >= data.Length;
                int len = n + 8;
                outp.Write(new byte[] { PktReply, (byte)(last ? 1 : 0), (byte)(len >> 8), (byte)len, (byte)(spid >> 8), (byte)spid, (byte)id++, 0 }, 0, 8);
                outp.Write(data, off, n);
                if (last) break;
            }
            var bytes = outp.ToArray();
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        // ---- PRELOGIN and LOGIN7 ----

        static byte[] Prelogin()
        {
            // VERSION, ENCRYPTION = NOT_SUP, INSTOPT, THREADID, MARS = off
            var opts = new (byte token, byte[] data)[]
            {
                (0, new byte[] { 11, 0, 0x08, 0x34, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }),
                (3, new byte[4]), (4, new byte[] { 0 }),
            };
            // ENCRYPTION is always answered as not supported and MARS as off, unlike SQL Server,
            // which can offer both; a client whose connection string requires encryption or MARS
            // fails at this step.
            var ms = new MemoryStream();
            int offset = opts.Length * 5 + 1;
            foreach (var o in opts)
            {
                ms.Write(new[] { o.token, (byte)(offset >> 8), (byte)offset, (byte)(o.data.Length >> 8), (byte)o.data.Length }, 0, 5);
                offset += o.data.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in opts) ms.Write(o.data, 0, o.data.Length);
            return ms.ToArray();
        }

        bool Login(byte[] p)
        {
            var r = new TdsReader(p);
            // The user name and password in LOGIN7 are never read, so any login is accepted,
            // unlike SQL Server, which checks the credentials and refuses a bad login.
            int requested = BitConverter.ToInt32(p, 8);
            string db = r.LoginString(68);
            // An empty database name opens master here, whereas SQL Server opens the login's
            // default database.
            if (db.Length == 0) db = "master";
            var w = new TdsWriter();
            try { session = engine.OpenSession(db); }
            catch (Exception e) when (!(e is IOException) && !(e is SocketException))
            {
                if (!(e is SqlEngineException)) Console.Error.WriteLine("login failed: " + e);
                var error = e is SqlEngineException se ? se.Error : new SqlError { Number = 4060, Class = 11, Message = "Cannot open database \"" + db + "\" requested by the login. " + e.Message };
                w.Message(true, error, serverName);
                w.Done(TdsWriter.TokDone, TdsWriter.DoneError, 0, 0);
                Send(w);
                return false;
            }
            loginDatabase = session.Database ?? db;
            w.EnvChange(1, loginDatabase, "master");
            w.Message(false, new SqlError { Number = 5701, Class = 0, State = 2, Message = "Changed database context to '" + loginDatabase + "'." }, serverName);
            w.EnvChangeBytes(7, TypeDesc.DefaultCollation, new byte[0]);
            // The language is always set to us_english, ignoring any language the client asks for
            // in LOGIN7, which SQL Server would apply.
            w.EnvChange(2, "us_english", "");
            w.Message(false, new SqlError { Number = 5703, Class = 0, State = 1, Message = "Changed language setting to us_english." }, serverName);
            w.LoginAck();
            int size = requested >= 512 && requested <= 32767 ? requested : 4096;
            w.EnvChange(4, size.ToString(), "4096");
            w.Done(TdsWriter.TokDone, 0, 0, 0);
            Send(w);
            packetSize = size;
            return true;
        }

        /// <summary>A pooled connection being reused: start again from a fresh session on the login database.</summary>
        void ResetSession()
        {
            session.Dispose();
            session = null;
            transactionId = 0;
            prepared.Clear();
            session = engine.OpenSession(loginDatabase);
        }

        TdsWriter ErrorResponse(SqlError e)
        {
            var w = new TdsWriter();
            w.Message(true, e, serverName);
            w.Done(TdsWriter.TokDone, TdsWriter.DoneError, 0, 0);
            return w;
        }

        // ---- requests ----

        TdsWriter Batch(byte[] p)
        {
            var r = new TdsReader(p);
            CheckDescriptor(r.SkipAllHeaders());
            string sql = r.Unicode(r.Remaining / 2);
            var w = new TdsWriter();
            string db = session.Database;
            bool inTran = session.InTransaction;
            var result = session.ExecuteBatch(sql);
            bool anyError = Prologue(w, result, db, inTran);
            WriteItems(w, result, TdsWriter.TokDone);
            w.FinalDone(TdsWriter.TokDone, anyError ? TdsWriter.DoneError : (ushort)0);
            return w;
        }

        /// <summary>ENVCHANGE tokens for a database or transaction change made by the statements.</summary>
        bool Prologue(TdsWriter w, BatchResult result, string oldDb, bool wasInTran)
        {
            bool anyError = result.Items.Exists(i => i is ErrorItem);
            if (!string.IsNullOrEmpty(result.NewDatabase) && !string.Equals(result.NewDatabase, oldDb, StringComparison.OrdinalIgnoreCase))
                w.EnvChange(1, result.NewDatabase, oldDb ?? "");
            bool nowInTran = session.InTransaction;
            if (wasInTran && !nowInTran) EndTransaction(w, anyError ? (byte)10 : (byte)9);
            else if (!wasInTran && nowInTran) BeginTransaction(w);
            return anyError;
        }

        void CheckDescriptor(long descriptor)
        {
            if (descriptor != transactionId)
                Console.Error.WriteLine("warning: request carries transaction descriptor " + descriptor + ", expected " + transactionId);
        }

        void BeginTransaction(TdsWriter w)
        {
            transactionId = ++nextTransactionId;
            w.EnvChangeBytes(8, BitConverter.GetBytes(transactionId), new byte[0]);
        }

        void EndTransaction(TdsWriter w, byte type)
        {
            w.EnvChangeBytes(type, new byte[0], BitConverter.GetBytes(transactionId));
            transactionId = 0;
        }

        void WriteItems(TdsWriter w, BatchResult result, byte doneToken)
        {
            var items = result.Items;
            for (int i = 0; i < items.Count; i++)
            {
                switch (items[i])
                {
                    case RowsItem ri:
                    {
                        var set = ri.Set;
                        if (set.Columns.Count == 0) break;
                        var types = new List<TypeDesc>();
                        for (int c = 0; c < set.Columns.Count; c++) types.Add(TypeDesc.ForColumn(set.Columns[c], set.Rows, c));
                        w.ColMetadata(set.Columns, types);
                        foreach (var row in set.Rows) w.Row(types, row);
                        long count = set.Rows.Count;
                        if (i + 1 < items.Count && items[i + 1] is CountItem ci) { count = ci.Count; i++; }
                        w.Done(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdSelect, count);
                        break;
                    }
                    case CountItem ci:
                        w.Done(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdInsert, ci.Count);
                        break;
                    case ErrorItem ei:
                        w.Message(true, ei.Error, serverName);
                        w.Done(doneToken, TdsWriter.DoneMore | TdsWriter.DoneError, 0, 0);
                        break;
                    case InfoItem ii:
                        w.Message(false, ii.Info, serverName);
                        break;
                }
            }
        }

        TdsWriter Rpc(byte[] p)
        {
            var r = new TdsReader(p);
            CheckDescriptor(r.SkipAllHeaders());
            var w = new TdsWriter();
            while (!r.AtEnd)
            {
                RpcCall(r, w);
                if (!r.AtEnd && (r.Peek() == 0xFF || r.Peek() == 0x80)) r.Byte(); // next RPC of a batch
                else break;
            }
            w.FinalDone(TdsWriter.TokDoneProc, 0);
            return w;
        }

        void RpcCall(TdsReader r, TdsWriter w)
        {
            int nameLen = r.U16();
            string name = null;
            int procId = 0;
            if (nameLen == 0xFFFF) procId = r.U16(); else name = r.Unicode(nameLen);
            r.U16(); // option flags
            var pars = new List<Param>();
            var types = new List<TypeDesc>();
            while (!r.AtEnd && r.Peek() != 0xFF && r.Peek() != 0x80)
            {
                string pname = r.BVarChar();
                byte flags = r.Byte();
                var t = r.TypeInfo();
                object v = r.Value(t);
                pars.Add(new Param { Name = pname, Type = t.Sql, MaxLength = TdsReader.MaxLength(t), Precision = t.Prec, Scale = t.Scale, Value = v, IsOutput = (flags & 1) != 0 });
                types.Add(t);
            }

            // what is run: a procedure name and its parameters
            string proc = name;
            var callPars = pars;
            int? handleOut = null;
            // Only procedure ids 10, 12, 13 and 15 are handled; any other id, such as sp_prepare
            // or the cursor procedures, ends in error 2812 here, while SQL Server runs them.
            switch (procId)
            {
                case 0: break;
                case 10: proc = "sp_executesql"; break;
                case 13: // sp_prepexec: @handle OUTPUT, @params, @stmt, values
                {
                    if (pars.Count < 3) throw new InvalidDataException("sp_prepexec needs 3 parameters");
                    int h = nextHandle++;
                    prepared[h] = new[] { Conv.ToStr(pars[2].Value), TypeDesc.IsNull(pars[1].Value) ? "" : Conv.ToStr(pars[1].Value) };
                    handleOut = h;
                    proc = "sp_executesql";
                    callPars = new List<Param> { pars[2], pars[1] };
                    callPars.AddRange(pars.GetRange(3, pars.Count - 3));
                    break;
                }
                case 12: // sp_execute: @handle, values
                {
                    int h = (int)Conv.ToLong(pars[0].Value);
                    if (!prepared.TryGetValue(h, out var stmt)) throw new SqlEngineException(new SqlError { Number = 8179, Message = "Could not find prepared statement with handle " + h + "." });
                    proc = "sp_executesql";
                    callPars = new List<Param> { new Param { Name = "", Type = SqlType.NVarChar, MaxLength = -1, Value = stmt[0] }, new Param { Name = "", Type = SqlType.NVarChar, MaxLength = -1, Value = stmt[1] } };
                    callPars.AddRange(pars.GetRange(1, pars.Count - 1));
                    break;
                }
                case 15: // sp_unprepare
                    if (pars.Count > 0) prepared.Remove((int)Conv.ToLong(pars[0].Value));
                    w.ReturnStatus(0);
                    w.Done(TdsWriter.TokDoneProc, TdsWriter.DoneMore, 0, 0);
                    return;
                default:
                    throw new SqlEngineException(new SqlError { Number = 2812, Message = "Could not find stored procedure 'procid " + procId + "'." });
            }

            string db = session.Database;
            bool inTran = session.InTransaction;
            var result = session.ExecuteRpc(proc, callPars);
            bool anyError = Prologue(w, result, db, inTran);
            WriteItems(w, result, TdsWriter.TokDoneInProc);
            w.ReturnStatus(result.ReturnStatus ?? 0);
            if (handleOut.HasValue) w.ReturnValue(0, pars[0].Name, types[0], handleOut.Value);

            // output parameters, in the order received: the engine's value (matched by name, else by position), else the value sent
            var values = new Dictionary<int, object>();
            foreach (var o in result.Outputs)
            {
                int ci = -1;
                for (int i = 0; i < callPars.Count && ci < 0; i++)
                    if (callPars[i].IsOutput && !values.ContainsKey(i) && NameMatches(callPars[i], o)) ci = i;
                for (int i = 0; i < callPars.Count && ci < 0; i++)
                    if (callPars[i].IsOutput && !values.ContainsKey(i)) ci = i;
                if (ci >= 0) values[ci] = o.Value;
            }
            for (int i = 0; i < callPars.Count; i++)
            {
                int reqIndex = pars.IndexOf(callPars[i]);
                if (!callPars[i].IsOutput || reqIndex < 0) continue;
                object v = values.TryGetValue(i, out var ov) ? ov : callPars[i].Value;
                var t = types[reqIndex].Clone();
                t.Fit(new[] { v });
                w.ReturnValue(reqIndex, callPars[i].Name, t, v);
            }
            w.Done(TdsWriter.TokDoneProc, (ushort)(TdsWriter.DoneMore | (anyError ? TdsWriter.DoneError : 0)), 0, 0);
        }

        static bool NameMatches(Param a, Param b) =>
            !string.IsNullOrEmpty(b.Name) && string.Equals(a.Name.TrimStart('@'), b.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase);

        /// <summary>A transaction name; the client gives its length in bytes although the field is a B_VARCHAR.</summary>
        static string TmName(TdsReader r, int trailing)
        {
            int n = r.Byte(), rest = r.Remaining - trailing;
            return r.Unicode(n == rest || n * 2 > rest ? n / 2 : n);
        }

        TdsWriter TransMgr(byte[] p)
        {
            var r = new TdsReader(p);
            CheckDescriptor(r.SkipAllHeaders());
            int type = r.U16();
            var w = new TdsWriter();
            switch (type)
            {
                case 5: // begin
                    session.BeginTransaction();
                    BeginTransaction(w);
                    break;
                case 7: // commit
                case 8: // rollback (to a savepoint when named)
                {
                    string name = r.AtEnd ? "" : TmName(r, 1);
                    bool beginNew = !r.AtEnd && (r.Byte() & 1) != 0;
                    if (type == 8 && name.Length > 0)
                    {
                        var res = session.ExecuteBatch("ROLLBACK TRANSACTION [" + name.Replace("]", "]]") + "]");
                        WriteItems(w, res, TdsWriter.TokDone);
                        if (!session.InTransaction) EndTransaction(w, 10);
                        break;
                    }
                    if (session.InTransaction)
                    {
                        if (type == 7) session.CommitTransaction(); else session.RollbackTransaction();
                    }
                    else if (type == 7) throw new SqlEngineException(new SqlError { Number = 3902, Message = "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION." });
                    EndTransaction(w, type == 7 ? (byte)9 : (byte)10);
                    if (beginNew) { session.BeginTransaction(); BeginTransaction(w); }
                    break;
                }
                case 9: // save
                {
                    var res = session.ExecuteBatch("SAVE TRANSACTION [" + TmName(r, 0).Replace("]", "]]") + "]");
                    WriteItems(w, res, TdsWriter.TokDone);
                    break;
                }
                // Only begin, commit, rollback and save requests are handled; the
                // distributed-transaction requests that SQL Server supports end in error 50000
                // here.
                default:
                    throw new SqlEngineException(new SqlError { Number = 50000, Message = "Transaction manager request " + type + " is not supported." });
            }
            w.FinalDone(TdsWriter.TokDone, 0);
            return w;
        }
    }
}
