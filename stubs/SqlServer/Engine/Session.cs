// Part of the SQL Server stand-in: a session runs T-SQL batches, procedures and DDL against its database's SQLite file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    internal sealed class Frame
    {
        public Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public string Proc = ""; public int? Return; public int Depth;
    }

    enum Flow { Normal, Break, Continue, Return }

    internal sealed partial class Session : ISqlSession, ITranslateContext
    {
        readonly SqlEngine engine; DbState db; readonly string pathOverride;
        SqliteConnection conn;
        Frame frame = new Frame();
        BatchResult result;
        int tranCount; bool noCount; bool dmy; string identityInsert;
        object lastIdentity = DBNull.Value; long rowCount;
        Dictionary<string, TableMeta> catalog; long catalogVersion = -1;
        static readonly JsonSerializerOptions Json = new JsonSerializerOptions { IncludeFields = true };
        static readonly Dictionary<string, ProcedureStatementBodyBase> procCache = new Dictionary<string, ProcedureStatementBodyBase>();

        public Session(SqlEngine e, DbState d, string path = null)
        {
            engine = e; db = d; pathOverride = path;
            if (path == null) lock (db.Lock) db.Sessions.Add(this);
        }

        public string Database => db.Name;
        public string DatabaseName => db.Name;
        public bool InTransaction => tranCount > 0;

        SqliteConnection Conn
        {
            get
            {
                if (conn == null)
                {
                    conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = pathOverride ?? db.Path, Pooling = false, DefaultTimeout = 30 }.ToString());
                    conn.Open();
                    Conv.Register(conn, () => dmy);
                    Run("PRAGMA busy_timeout=10000");
                    catalogVersion = -1;
                }
                return conn;
            }
        }
        internal void CloseConnection() { conn?.Dispose(); conn = null; tranCount = 0; catalog = null; }

        public void Dispose()
        {
            lock (db.Lock)
            {
                try { if (tranCount > 0) Run("ROLLBACK"); } catch { }
                CloseConnection(); db.Sessions.Remove(this);
            }
        }

        // ------------------------------------------------------------ low level
        internal int Run(string sql, Translator tr = null)
        {
            using (var cmd = Conn.CreateCommand()) { cmd.CommandText = sql; Bind(cmd, tr); return cmd.ExecuteNonQuery(); }
        }
        object Scalar(string sql, Translator tr = null)
        {
            using (var cmd = Conn.CreateCommand()) { cmd.CommandText = sql; Bind(cmd, tr); var v = cmd.ExecuteScalar(); return v ?? DBNull.Value; }
        }
        List<object[]> Rows(string sql, Translator tr = null)
        {
            var l = new List<object[]>();
            using (var cmd = Conn.CreateCommand())
            {
                cmd.CommandText = sql; Bind(cmd, tr);
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); l.Add(row); }
            }
            return l;
        }
        void Bind(SqliteCommand cmd, Translator tr)
        {
            if (tr == null) return;
            foreach (var n in tr.UsedVars)
            {
                object v;
                if (n.StartsWith("@@"))
                {
                    switch (n)
                    {
                        case "@@identity": v = lastIdentity; break; case "@@rowcount": v = rowCount; break; case "@@trancount": v = (long)tranCount; break;
                        // @@VERSION is a fixed text here, and @@SERVERNAME always names a
                        // SQLEXPRESS instance on the local machine. SQL Server reports its real
                        // build and its own server and instance name.
                        case "@@version": v = "Microsoft SQL Server 2014 (stand-in)"; break; case "@@servername": v = Environment.MachineName + "\\SQLEXPRESS"; break;
                        // @@FETCH_STATUS is always -1 in this stub, and any other @@ name, @@ERROR
                        // included, gives 0. SQL Server tracks the outcome of the last FETCH and
                        // the last statement's error number.
                        case "@@fetch_status": v = -1L; break; default: v = 0L; break;
                    }
                }
                else v = frame.Vars.TryGetValue(n, out var var) ? var.Value : DBNull.Value;
                cmd.Parameters.AddWithValue(Translator.PName(n), Conv.ToStore(v));
            }
        }

        // ------------------------------------------------------------ catalog
        internal void InitCatalog()
        {
            Run("PRAGMA journal_mode=WAL");
            Run("CREATE TABLE IF NOT EXISTS __objs(id INTEGER PRIMARY KEY, name TEXT COLLATE NOCASE, xtype TEXT, def TEXT, identcur INTEGER, crdate TEXT)");
            Run("INSERT INTO __objs(id,name,xtype) SELECT 100000000,'__seed','S' WHERE NOT EXISTS(SELECT 1 FROM __objs)");
            Run("CREATE VIEW IF NOT EXISTS __sysobjects AS SELECT name, id, xtype, xtype AS type, 1 AS uid, crdate FROM __objs WHERE xtype<>'S'");
            Run("CREATE VIEW IF NOT EXISTS __syscolumns AS SELECT json_extract(j.value,'$.Name') AS name, o.id AS object_id, o.id AS id, CAST(j.key AS INTEGER)+1 AS column_id FROM __objs o, json_each(o.def,'$.Cols') j WHERE o.xtype='U'");
            Run("CREATE VIEW IF NOT EXISTS __routines AS SELECT name AS ROUTINE_NAME, 'dbo' AS ROUTINE_SCHEMA, name AS SPECIFIC_NAME, 'PROCEDURE' AS ROUTINE_TYPE, def AS ROUTINE_DEFINITION FROM __objs WHERE xtype='P'");
            Run("CREATE VIEW IF NOT EXISTS __tables AS SELECT '" + db.Name + "' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, 'BASE TABLE' AS TABLE_TYPE FROM __objs WHERE xtype='U'");
            Run("CREATE VIEW IF NOT EXISTS __columns AS SELECT 'dbo' AS TABLE_SCHEMA, o.name AS TABLE_NAME, json_extract(j.value,'$.Name') AS COLUMN_NAME, CAST(j.key AS INTEGER)+1 AS ORDINAL_POSITION, CASE WHEN json_extract(j.value,'$.Nullable') THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, json_extract(j.value,'$.Type.Len') AS CHARACTER_MAXIMUM_LENGTH FROM __objs o, json_each(o.def,'$.Cols') j WHERE o.xtype='U'");
        }

        static TableMeta Sys(string name, string sql, params (string n, TType t)[] cols)
            => new TableMeta { Name = name, SqlName = sql, Cols = cols.Select(c => new ColMeta { Name = c.n, Type = c.t }).ToList() };

        public TableMeta Table(string name)
        {
            long v = (long)Scalar("PRAGMA schema_version");
            if (catalog == null || v != catalogVersion)
            {
                catalog = new Dictionary<string, TableMeta>(StringComparer.OrdinalIgnoreCase);
                foreach (var r in Rows("SELECT id, def FROM __objs WHERE xtype='U'"))
                {
                    var t = JsonSerializer.Deserialize<TableMeta>((string)r[1], Json); t.Id = (long)r[0]; t.SqlName = Translator.Q(t.Name); catalog[t.Name] = t;
                }
                var nv = TType.NVarChar(128);
                catalog["sysobjects"] = Sys("sysobjects", "__sysobjects", ("name", nv), ("id", TType.Int), ("xtype", new TType(SqlType.Char, 2)), ("type", new TType(SqlType.Char, 2)), ("uid", TType.SmallInt), ("crdate", TType.DateTime));
                catalog["sys.objects"] = Sys("sys.objects", "(SELECT name, id AS object_id, xtype AS type FROM __sysobjects)", ("name", nv), ("object_id", TType.Int), ("type", new TType(SqlType.Char, 2)));
                catalog["sys.columns"] = catalog["syscolumns"] = Sys("sys.columns", "__syscolumns", ("name", nv), ("object_id", TType.Int), ("id", TType.Int), ("column_id", TType.Int));
                catalog["INFORMATION_SCHEMA.ROUTINES"] = Sys("INFORMATION_SCHEMA.ROUTINES", "__routines", ("ROUTINE_NAME", nv), ("ROUTINE_SCHEMA", nv), ("SPECIFIC_NAME", nv), ("ROUTINE_TYPE", TType.NVarChar(20)), ("ROUTINE_DEFINITION", TType.NVarChar(4000)));
                catalog["INFORMATION_SCHEMA.TABLES"] = Sys("INFORMATION_SCHEMA.TABLES", "__tables", ("TABLE_CATALOG", nv), ("TABLE_SCHEMA", nv), ("TABLE_NAME", nv), ("TABLE_TYPE", TType.VarChar(10)));
                catalog["INFORMATION_SCHEMA.COLUMNS"] = Sys("INFORMATION_SCHEMA.COLUMNS", "__columns", ("TABLE_SCHEMA", nv), ("TABLE_NAME", nv), ("COLUMN_NAME", nv), ("ORDINAL_POSITION", TType.Int), ("IS_NULLABLE", TType.VarChar(3)), ("CHARACTER_MAXIMUM_LENGTH", TType.Int));
                catalogVersion = (long)Scalar("PRAGMA schema_version");
            }
            if (name.StartsWith("sys.", StringComparison.OrdinalIgnoreCase) && name.Length > 4 && catalog.TryGetValue(name, out var st)) return st;
            return catalog.TryGetValue(name, out var t2) ? t2 : null;
        }

        public Var Variable(string name) => frame.Vars.TryGetValue(name, out var v) ? v : null;

        // ------------------------------------------------------------ ISqlSession
        public BatchResult ExecuteBatch(string sql)
        {
            lock (db.Lock)
            {
                result = new BatchResult(); frame = new Frame();
                try { RunBatchText(sql); }
                catch (Exception ex) { AddError(ex); }
                return result;
            }
        }

        public BatchResult ExecuteRpc(string procedureName, IList<Param> parameters)
        {
            lock (db.Lock)
            {
                result = new BatchResult(); frame = new Frame();
                try
                {
                    var pn = procedureName.Trim();
                    if (pn.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) ExecuteSql(parameters);
                    else
                    {
                        var args = parameters.Select(p => new Arg { Name = string.IsNullOrEmpty(p.Name) ? null : p.Name, Value = Conv.ToStore(p.Value), Type = TType.FromParam(p), Output = p.IsOutput }).ToList();
                        int rv = CallProc(pn, args);
                        result.ReturnStatus = rv;
                        foreach (var (p, a) in parameters.Zip(args, (p, a) => (p, a)))
                            if (p.IsOutput) result.Outputs.Add(new Param { Name = p.Name, Type = p.Type, MaxLength = p.MaxLength, Precision = p.Precision, Scale = p.Scale, IsOutput = true, Value = Conv.ToClr(a.Value, TType.FromParam(p)) });
                    }
                }
                catch (Exception ex) { AddError(ex); }
                return result;
            }
        }

        void ExecuteSql(IList<Param> ps)
        {
            if (ps.Count == 0) throw new TsqlException(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
            string stmt = ps[0].Value as string ?? "";
            string decl = ps.Count > 1 ? ps[1].Value as string ?? "" : "";
            var declared = new List<ProcedureParameter>();
            if (decl.Trim().Length > 0)
            {
                var body = ParseProc("CREATE PROCEDURE __sp_executesql " + decl + " AS RETURN");
                declared = body.Parameters.ToList();
            }
            var values = ps.Skip(2).ToList();
            for (int i = 0; i < declared.Count; i++)
            {
                var d = declared[i];
                var p = values.FirstOrDefault(x => x.Name.Equals(d.VariableName.Value, StringComparison.OrdinalIgnoreCase)) ?? (i < values.Count && string.IsNullOrEmpty(values[i].Name) ? values[i] : null);
                var t = TType.FromDataType(d.DataType);
                frame.Vars[d.VariableName.Value] = new Var { Name = d.VariableName.Value, Type = t, Value = p == null ? DBNull.Value : Conv.Cast(Conv.ToStore(p.Value), TType.FromParam(p), t, -1, dmy) };
            }
            RunBatchText(stmt);
            foreach (var p in values.Where(x => x.IsOutput))
                result.Outputs.Add(new Param { Name = p.Name, Type = p.Type, MaxLength = p.MaxLength, Precision = p.Precision, Scale = p.Scale, IsOutput = true, Value = frame.Vars.TryGetValue(p.Name, out var v) ? Conv.ToClr(v.Value, TType.FromParam(p)) : DBNull.Value });
        }

        public void BeginTransaction() { lock (db.Lock) { if (tranCount == 0) Run("BEGIN"); tranCount++; } }
        public void CommitTransaction() { lock (db.Lock) { if (tranCount == 0) return; if (--tranCount == 0) Run("COMMIT"); } }
        public void RollbackTransaction() { lock (db.Lock) { if (tranCount == 0) return; tranCount = 0; try { Run("ROLLBACK"); } catch { } catalog = null; } }

        void AddError(Exception ex)
        {
            var e = MapError(ex);
            result.Items.Add(new ErrorItem { Error = new SqlError { Number = e.Number, Class = e.Class, State = e.State, Message = e.Message, Procedure = errProc ?? "", Line = 1 } });
            errProc = null;
        }
        string errProc;

        TsqlException MapError(Exception ex)
        {
            if (ex is TsqlException t) return t;
            if (ex is SqliteException se)
            {
                var m = se.Message;
                var last = TsqlException.Last;
                if (last != null && m.Contains(last.Message)) return last;
                var um = System.Text.RegularExpressions.Regex.Match(m, @"UNIQUE constraint failed: ([\w.]+(?:, [\w.]+)*)");
                if (um.Success)
                {
                    var parts = um.Groups[1].Value.Split(',').Select(x => x.Trim()).ToList();
                    var tn = parts[0].Split('.')[0]; var cols = parts.Select(x => x.Substring(x.IndexOf('.') + 1)).ToList();
                    var tm = Table(tn);
                    var cons = tm?.Cons.FirstOrDefault(c => c.Kind != "D" && c.Cols.Count == cols.Count && c.Cols.All(a => cols.Contains(a, StringComparer.OrdinalIgnoreCase)));
                    if (cons != null)
                        return new TsqlException(2627, "Violation of " + (cons.Kind == "PK" ? "PRIMARY KEY" : "UNIQUE KEY") + " constraint '" + cons.Name + "'. Cannot insert duplicate key in object 'dbo." + tm.Name + "'.", 14);
                    return new TsqlException(2601, "Cannot insert duplicate key row in object 'dbo." + tn + "'.", 14);
                }
                var nm = System.Text.RegularExpressions.Regex.Match(m, @"NOT NULL constraint failed: ([^\s']+)\.([^\s'.]+)");
                if (nm.Success)
                    return new TsqlException(515, "Cannot insert the value NULL into column '" + nm.Groups[2].Value + "', table '" + db.Name + ".dbo." + nm.Groups[1].Value + "'; column does not allow nulls. " + (curVerb ?? "INSERT") + " fails.", 16, 2);
                var nt = System.Text.RegularExpressions.Regex.Match(m, @"no such table: (\S+)");
                if (nt.Success) return new TsqlException(208, "Invalid object name '" + nt.Groups[1].Value.Trim('\'') + "'.");
                var nc = System.Text.RegularExpressions.Regex.Match(m, @"no such column: (\S+)");
                if (nc.Success) return new TsqlException(207, "Invalid column name '" + nc.Groups[1].Value.Split('.').Last().Trim('"') + "'.");
                return new TsqlException(50000, m.Replace("SQLite Error", "Error"));
            }
            if (ex is SqlEngineException sx) return new TsqlException(sx.Error.Number, sx.Error.Message, sx.Error.Class, sx.Error.State);
            if (Translator.Lenient) Console.Error.WriteLine("[engine] internal: " + ex);
            return new TsqlException(50000, ex.Message);
        }
        string curVerb;

        // ------------------------------------------------------------ batches
        static TSqlScript Parse(string sql)
        {
            var parser = new TSql160Parser(true);
            var script = parser.Parse(new StringReader(sql), out var errors) as TSqlScript;
            if (errors.Count > 0)
            {
                var e = errors[0]; var m = e.Message;
                var near = System.Text.RegularExpressions.Regex.Match(m, @"near (.+?)\.?$");
                throw new TsqlException(102, near.Success ? "Incorrect syntax near '" + near.Groups[1].Value.Trim('\'') + "'." : m, 15);
            }
            return script;
        }

        static readonly System.Text.RegularExpressions.Regex checkIdent = new System.Text.RegularExpressions.Regex(@"\bdbcc\s+checkident\s*\(([^)]*)\)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        void RunBatchText(string sql)
        {
            // ScriptDom does not take DBCC CHECKIDENT's bare RESEED: run it as an internal procedure.
            sql = checkIdent.Replace(sql, m => " EXEC sp__checkident " + System.Text.RegularExpressions.Regex.Replace(m.Groups[1].Value, @"\b(reseed|noreseed)\b", "'$1'", System.Text.RegularExpressions.RegexOptions.IgnoreCase) + " ");
            var script = Parse(sql);
            // All GO-separated batches of one text run in a single call and share one frame, so
            // variables outlive GO here. SQL Server itself does not accept GO and answers it with
            // a syntax error.
            foreach (var b in script.Batches)
                foreach (var st in b.Statements)
                {
                    var f = Exec(st);
                    if (f == Flow.Return) return;
                }
        }

        Flow ExecList(IEnumerable<TSqlStatement> list)
        {
            foreach (var st in list) { var f = Exec(st); if (f != Flow.Normal) return f; }
            return Flow.Normal;
        }

        void Count(long n) { rowCount = n; if (!noCount) result.Items.Add(new CountItem { Count = n }); }

        Translator Tr() => new Translator(this);

        (object v, TType t) Eval(ScalarExpression e)
        {
            var tr = Tr(); var r = tr.E(e, tr.NewScope());
            return (Scalar("SELECT " + r.sql, tr), r.t);
        }
        bool Pred(BooleanExpression b)
        {
            var tr = Tr(); var s = tr.B(b, tr.NewScope());
            var v = Scalar("SELECT CASE WHEN " + s + " THEN 1 ELSE 0 END", tr);
            return v is long l && l == 1;
        }
        void Assign(Var v, object val, TType src) { v.Value = Conv.Cast(val, src, v.Type, -1, dmy); }

        Flow Exec(TSqlStatement st)
        {
            switch (st)
            {
                case BeginEndBlockStatement be: return ExecList(be.StatementList.Statements);
                case IfStatement ifs:
                    if (Pred(ifs.Predicate)) return Exec(ifs.ThenStatement);
                    return ifs.ElseStatement != null ? Exec(ifs.ElseStatement) : Flow.Normal;
                case WhileStatement ws:
                    for (int guard = 0; Pred(ws.Predicate); guard++)
                    {
                        var f = Exec(ws.Statement);
                        if (f == Flow.Break) break; if (f == Flow.Return) return f;
                        // Loops stop with an error after about ten million passes in this stub.
                        // SQL Server sets no such cap.
                        if (guard > 10000000) throw new TsqlException(50000, "WHILE loop limit");
                    }
                    return Flow.Normal;
                case BreakStatement _: return Flow.Break;
                case ContinueStatement _: return Flow.Continue;
                case ReturnStatement rs:
                    if (rs.Expression != null) { var r = Eval(rs.Expression); frame.Return = Conv.IsNull(r.v) ? 0 : (int)(long)Conv.Cast(r.v, r.t, TType.Int, -1); }
                    return Flow.Return;
                case DeclareVariableStatement ds:
                    foreach (var d in ds.Declarations)
                    {
                        var v = new Var { Name = d.VariableName.Value, Type = TType.FromDataType(d.DataType) };
                        frame.Vars[v.Name] = v;
                        if (d.Value != null) { var r = Eval(d.Value); Assign(v, r.v, r.t); }
                    }
                    return Flow.Normal;
                case SetVariableStatement sv:
                    {
                        var v = Variable(sv.Variable.Name) ?? throw new TsqlException(137, "Must declare the scalar variable \"" + sv.Variable.Name + "\".", 15, 2);
                        var tr = Tr(); var e = tr.E(sv.Expression, tr.NewScope());
                        string sql = e.sql;
                        if (sv.AssignmentKind != AssignmentKind.Equals)
                        {
                            tr.UsedVars.Add(v.Name);
                            string op = sv.AssignmentKind == AssignmentKind.AddEquals ? (v.Type.IsString ? "||" : "+") : sv.AssignmentKind == AssignmentKind.SubtractEquals ? "-" : sv.AssignmentKind == AssignmentKind.MultiplyEquals ? "*" : "/";
                            sql = "(" + Translator.PName(v.Name) + op + sql + ")";
                        }
                        if (sv.Expression is ScalarSubquery)
                        {
                            var rows = Rows(sql.Substring(1, sql.Length - 2), tr);
                            if (rows.Count > 1) throw new TsqlException(512, "Subquery returned more than 1 value. This is not permitted when the subquery follows =, !=, <, <= , >, >= or when the subquery is used as an expression.");
                            Assign(v, rows.Count == 0 ? DBNull.Value : rows[0][0], e.t);
                        }
                        else Assign(v, Scalar("SELECT " + sql, tr), e.t);
                        rowCount = 1;
                        return Flow.Normal;
                    }
                case SelectStatement ss: Select(ss); return Flow.Normal;
                case InsertStatement ins: Insert(ins.InsertSpecification); return Flow.Normal;
                case UpdateStatement us:
                    {
                        var tr = Tr(); var sql = tr.Update(us.UpdateSpecification, out var t);
                        // UPDATE TOP (n) is refused here as a syntax error, though SQL Server
                        // accepts it.
                        if (us.UpdateSpecification.TopRowFilter != null) throw Translator.Syntax("TOP");
                        curVerb = "UPDATE"; Count(Run(sql, tr)); curVerb = null;
                        return Flow.Normal;
                    }
                case DeleteStatement ds2:
                    { var tr = Tr(); var sql = tr.Delete(ds2.DeleteSpecification, out var t); Count(Run(sql, tr)); return Flow.Normal; }
                case ExecuteStatement ex: ExecStatement(ex); return Flow.Normal;
                case PrintStatement ps:
                    {
                        var r = Eval(ps.Expression);
                        result.Items.Add(new InfoItem { Info = new SqlError { Number = 0, Class = 0, Message = Conv.IsNull(r.v) ? "" : (string)Conv.Cast(r.v, r.t, TType.VarChar(8000), -1) } });
                        return Flow.Normal;
                    }
                case RaiseErrorStatement re:
                    {
                        var msg = Eval(re.FirstParameter); var sev = Eval(re.SecondParameter); var state = Eval(re.ThirdParameter);
                        string text = Conv.IsNull(msg.v) ? "" : Convert.ToString(msg.v);
                        // For an integer message id, the text becomes "Error" plus the number.
                        // Each % specifier takes its argument's plain text, and width and
                        // precision are ignored. SQL Server takes the text from sys.messages and
                        // formats it printf-style.
                        if (msg.t.IsInt) text = "Error " + text;
                        var args = re.OptionalParameters.Select(p => Eval(p)).ToList(); int ai = 0;
                        text = System.Text.RegularExpressions.Regex.Replace(text, @"%[-+ 0#]*\d*(?:\.\d+)?[hl]?[disuxXo]", m => ai < args.Count ? Convert.ToString(args[ai++].v) : m.Value);
                        int severity = Conv.IsNull(sev.v) ? 16 : Convert.ToInt32(sev.v);
                        var err = new SqlError { Number = msg.t.IsInt ? Convert.ToInt32(msg.v) : 50000, Class = (byte)severity, State = (byte)(Conv.IsNull(state.v) ? 1 : Convert.ToInt32(state.v)), Message = text, Procedure = frame.Proc };
                        if (severity > 10) result.Items.Add(new ErrorItem { Error = err }); else result.Items.Add(new InfoItem { Info = err });
                        return Flow.Normal;
                    }
                case BeginTransactionStatement _: if (tranCount == 0) Run("BEGIN"); tranCount++; return Flow.Normal;
                case CommitTransactionStatement _:
                    if (tranCount == 0) throw new TsqlException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    if (--tranCount == 0) Run("COMMIT"); return Flow.Normal;
                // ROLLBACK always undoes the whole transaction and sets the count to 0 here, even
                // with a savepoint name, and SAVE TRANSACTION below does nothing. SQL Server can
                // roll back to a savepoint and keep the transaction open.
                case RollbackTransactionStatement _:
                    if (tranCount == 0) throw new TsqlException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    tranCount = 0; Run("ROLLBACK"); catalog = null; return Flow.Normal;
                case SaveTransactionStatement _: return Flow.Normal;
                case PredicateSetStatement pss:
                    if ((pss.Options & SetOptions.NoCount) != 0) noCount = pss.IsOn;
                    return Flow.Normal;
                case SetIdentityInsertStatement sii:
                    {
                        var t = Table(sii.Table.BaseIdentifier.Value) ?? throw new TsqlException(208, "Invalid object name '" + sii.Table.BaseIdentifier.Value + "'.");
                        if (t.IdentCol == null) throw new TsqlException(8106, "Table '" + t.Name + "' does not have the identity property. Cannot perform SET operation.");
                        identityInsert = sii.IsOn ? t.Name : (identityInsert != null && identityInsert.Equals(t.Name, StringComparison.OrdinalIgnoreCase) ? null : identityInsert);
                        return Flow.Normal;
                    }
                case SetCommandStatement gs:
                    foreach (var c in gs.Commands)
                        if (c is GeneralSetCommand g && g.CommandType == GeneralSetCommandType.DateFormat)
                            dmy = Translator.Text(g.Parameter).Trim('\'', ' ').ToLowerInvariant().StartsWith("d");
                    return Flow.Normal;
                // These SET statements are accepted but ignored, so SET ROWCOUNT does not cap rows
                // here as it does in SQL Server.
                case SetTransactionIsolationLevelStatement _: case SetOnOffStatement _: case SetRowCountStatement _: case SetTextSizeStatement _:
                    return Flow.Normal;
                case UseStatement use:
                    {
                        var nd = engine.Db(use.DatabaseName.Value);
                        // An open transaction is rolled back on USE in this stub. SQL Server keeps
                        // it open across the database switch.
                        if (tranCount > 0) { try { Run("ROLLBACK"); } catch { } }
                        lock (db.Lock) db.Sessions.Remove(this);
                        CloseConnection(); db = nd; lock (db.Lock) db.Sessions.Add(this);
                        result.NewDatabase = db.Name; return Flow.Normal;
                    }
                // ALTER DATABASE, any DBCC other than CHECKIDENT, and CHECKPOINT below succeed
                // with no effect here. SQL Server carries them out.
                case AlterDatabaseStatement _: case DbccStatement _: return Flow.Normal;
                case BackupDatabaseStatement bk: Backup(bk); return Flow.Normal;
                case RestoreStatement rs2: Restore(rs2); return Flow.Normal;
                case CheckpointStatement _: return Flow.Normal;
                default: return Ddl(st) ? Flow.Normal : throw new TsqlException(102, "Incorrect syntax near '" + FirstWord(st) + "'.", 15);
            }
        }

        static string FirstWord(TSqlFragment f) { var t = Translator.Text(f).Trim(); int i = t.IndexOfAny(new[] { ' ', '\n', '\t', '(' }); return i > 0 ? t.Substring(0, i) : t; }

        void Select(SelectStatement ss)
        {
            var tr = Tr();
            if (ss.Into != null) { SelectInto(ss, tr); return; }
            var q = tr.Query(ss.QueryExpression, null, null, true);
            if (q.Assign.Count > 0)
            {
                var rows = Rows(q.Sql, tr);
                if (rows.Count > 0) { var last = rows[rows.Count - 1]; foreach (var (v, i) in q.Assign) Assign(v, last[i], q.Cols[i].Type); }
                rowCount = rows.Count;
                return;
            }
            var set = new ResultSet();
            foreach (var c in q.Cols) set.Columns.Add((c.IsNull ? TType.Int : c.Type).ToColumn(c.Name));
            using (var cmd = Conn.CreateCommand())
            {
                cmd.CommandText = q.Sql; Bind(cmd, tr);
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var row = new object[q.Cols.Count];
                        for (int i = 0; i < row.Length; i++) row[i] = Conv.ToClr(r.GetValue(i), q.Cols[i].IsNull ? TType.Int : q.Cols[i].Type);
                        set.Rows.Add(row);
                    }
            }
            result.Items.Add(new RowsItem { Set = set });
            Count(set.Rows.Count);
        }

        void SelectInto(SelectStatement ss, Translator tr)
        {
            var name = ss.Into.BaseIdentifier.Value;
            if (Table(name) != null) throw new TsqlException(2714, "There is already an object named '" + name + "' in the database.");
            var q = tr.Query(ss.QueryExpression, null, null);
            // A result column with no name becomes c plus its position here. SQL Server refuses
            // SELECT INTO with an unnamed column.
            var meta = new TableMeta { Name = name, Cols = q.Cols.Select((c, i) => new ColMeta { Name = c.Name == "" ? "c" + i : c.Name, Type = c.IsNull ? TType.Int : c.Type }).ToList() };
            CreateTableFromMeta(meta);
            Count(Run("INSERT INTO " + Translator.Q(name) + " SELECT * FROM (" + q.Sql + ")", tr));
        }

        void Insert(InsertSpecification spec)
        {
            var tn = (spec.Target as NamedTableReference) ?? throw Translator.Syntax("INSERT");
            var t = Table(tn.SchemaObject.BaseIdentifier.Value) ?? throw new TsqlException(208, "Invalid object name '" + tn.SchemaObject.BaseIdentifier.Value + "'.");
            bool idIns = identityInsert != null && identityInsert.Equals(t.Name, StringComparison.OrdinalIgnoreCase);
            if (spec.InsertSource is ExecuteInsertSource eis)
            {
                var saved = result; result = new BatchResult();
                try { ExecStatementSpec(eis.Execute); } finally { var got = result; result = saved; InsertRows(t, got, spec, idIns); }
                return;
            }
            var tr = Tr(); var sql = tr.Insert(spec, t, idIns, out _);
            curVerb = "INSERT"; int n = Run(sql, tr); curVerb = null;
            if (n > 0 && t.IdentCol != null) lastIdentity = Scalar("SELECT identcur FROM __objs WHERE id=" + t.Id);
            Count(n);
        }

        void InsertRows(TableMeta t, BatchResult got, InsertSpecification spec, bool idIns)
        {
            var cols = spec.Columns != null && spec.Columns.Count > 0 ? spec.Columns.Select(c => t.Col(c.MultiPartIdentifier.Identifiers.Last().Value)).ToList() : t.Cols.Where(c => !c.Ident || idIns).ToList();
            long n = 0;
            foreach (var rs in got.Items.OfType<RowsItem>())
                foreach (var row in rs.Set.Rows)
                {
                    using (var cmd = Conn.CreateCommand())
                    {
                        cmd.CommandText = "INSERT INTO " + t.SqlName + " (" + string.Join(",", cols.Select(c => Translator.Q(c.Name))) + ") VALUES (" + string.Join(",", cols.Select((c, i) => "@p" + i)) + ")";
                        for (int i = 0; i < cols.Count; i++) cmd.Parameters.AddWithValue("@p" + i, Conv.Cast(Conv.ToStore(row[i]), null, cols[i].Type, -1, dmy));
                        n += cmd.ExecuteNonQuery();
                    }
                }
            if (n > 0 && t.IdentCol != null) lastIdentity = Scalar("SELECT identcur FROM __objs WHERE id=" + t.Id);
            Count(n);
        }

        // ------------------------------------------------------------ EXEC and procedures
        sealed class Arg { public string Name; public object Value; public TType Type; public bool Output; public Var Target; public bool IsDefault; }

        void ExecStatement(ExecuteStatement ex) => ExecStatementSpec(ex.ExecuteSpecification);

        void ExecStatementSpec(ExecuteSpecification spec)
        {
            switch (spec.ExecutableEntity)
            {
                case ExecutableStringList sl:
                    {
                        string text = string.Concat(sl.Strings.Select(s => { var r = Eval(s); return Conv.IsNull(r.v) ? "" : Convert.ToString(r.v); }));
                        var saved = frame; frame = new Frame { Depth = saved.Depth + 1 };
                        try { RunBatchText(text); } finally { frame = saved; }
                        return;
                    }
                case ExecutableProcedureReference pr:
                    {
                        // EXEC @variable, which names the procedure through a variable, fails as a
                        // syntax error here, though SQL Server runs it.
                        if (pr.ProcedureReference.ProcedureVariable != null) throw Translator.Syntax("EXEC");
                        var name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
                        var args = new List<Arg>();
                        foreach (var p in pr.Parameters)
                        {
                            var a = new Arg { Name = p.Variable?.Name, Output = p.IsOutput };
                            if (p.ParameterValue is ColumnReferenceExpression cr && cr.MultiPartIdentifier.Identifiers.Count == 1)
                            { a.Value = cr.MultiPartIdentifier.Identifiers[0].Value; a.Type = TType.NVarChar(128); }
                            else if (p.ParameterValue is DefaultLiteral) a.IsDefault = true;
                            else
                            {
                                var r = Eval(p.ParameterValue); a.Value = r.v; a.Type = r.t;
                                if (p.IsOutput && p.ParameterValue is VariableReference vr) a.Target = Variable(vr.Name);
                            }
                            args.Add(a);
                        }
                        int rv = CallProc(name, args);
                        foreach (var a in args) if (a.Target != null) Assign(a.Target, a.Value, a.Type);
                        if (spec.Variable != null) { var v = Variable(spec.Variable.Name); if (v != null) v.Value = (long)rv; }
                        return;
                    }
            }
            throw Translator.Syntax("EXEC");
        }

        static ProcedureStatementBodyBase ParseProc(string text)
        {
            lock (procCache)
                if (procCache.TryGetValue(text, out var b)) return b;
            var script = Parse(text);
            var st = script.Batches.SelectMany(x => x.Statements).FirstOrDefault() as ProcedureStatementBodyBase
                ?? throw new TsqlException(102, "Incorrect syntax near 'PROCEDURE'.", 15);
            lock (procCache) procCache[text] = st;
            return st;
        }

        int CallProc(string name, List<Arg> args)
        {
            if (name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) name = name.Substring(4);
            if (name.Equals("sp_rename", StringComparison.OrdinalIgnoreCase)) { SpRename(args); return 0; }
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var ps = args.Select(a => new Param { Name = a.Name ?? "", Value = Conv.IsNull(a.Value) ? DBNull.Value : a.Value, Type = a.Type?.T ?? SqlType.NVarChar, MaxLength = a.Type?.Len ?? 4000, IsOutput = a.Output }).ToList();
                // Its OUTPUT values go back to the caller's variables, not to the RPC's own outputs.
                var saved = frame; var inner = frame = new Frame { Depth = saved.Depth + 1 }; var outs = result.Outputs; result.Outputs = new List<Param>();
                try { ExecuteSql(ps); } finally { frame = saved; result.Outputs = outs; }
                foreach (var a in args) if (a.Output && a.Name != null && inner.Vars.TryGetValue(a.Name, out var ov)) { a.Value = ov.Value; a.Type = ov.Type; }
                return 0;
            }
            if (name.Equals("sp__checkident", StringComparison.OrdinalIgnoreCase)) { CheckIdent(args); return 0; }
            // sp_helptext and sp_who return 0 with no result set in this stub. SQL Server returns
            // the definition text and the session list.
            if (name.Equals("sp_helptext", StringComparison.OrdinalIgnoreCase) || name.Equals("sp_who", StringComparison.OrdinalIgnoreCase)) return 0;
            var text = ScalarP("SELECT def FROM __objs WHERE xtype='P' AND name=@p0", name) as string;
            if (text == null) throw new TsqlException(2812, "Could not find stored procedure '" + name + "'.");
            var body = ParseProc(text);
            string pname = body is ProcedureStatementBody psb ? psb.ProcedureReference.Name.BaseIdentifier.Value : name;
            if (frame.Depth > 32) throw new TsqlException(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
            var nf = new Frame { Proc = pname, Depth = frame.Depth + 1 };
            var pars = body.Parameters;
            var bound = new Arg[pars.Count];
            int pos = 0;
            foreach (var a in args)
            {
                if (a.Name == null)
                {
                    if (pos >= pars.Count) throw new TsqlException(8144, "Procedure or function " + pname + " has too many arguments specified.");
                    bound[pos++] = a;
                }
                else
                {
                    int i = pars.ToList().FindIndex(p => p.VariableName.Value.Equals(a.Name, StringComparison.OrdinalIgnoreCase));
                    if (i < 0) throw new TsqlException(8145, a.Name + " is not a parameter for procedure " + pname + ".");
                    bound[i] = a;
                }
            }
            var saved2 = frame;
            for (int i = 0; i < pars.Count; i++)
            {
                var p = pars[i]; var t = TType.FromDataType(p.DataType);
                var v = new Var { Name = p.VariableName.Value, Type = t };
                if (bound[i] == null || bound[i].IsDefault)
                {
                    if (p.Value == null) throw new TsqlException(201, "Procedure or function '" + pname + "' expects parameter '" + p.VariableName.Value + "', which was not supplied.");
                    frame = nf; try { var r = Eval(p.Value); Assign(v, r.v, r.t); } finally { frame = saved2; }
                }
                else v.Value = Conv.Cast(bound[i].Value, bound[i].Type, t, -1, dmy);
                nf.Vars[v.Name] = v;
            }
            frame = nf; bool savedNoCount = noCount;
            try { ExecList(body.StatementList?.Statements ?? (IEnumerable<TSqlStatement>)new TSqlStatement[0]); }
            catch (Exception) { if (errProc == null) errProc = pname; throw; }
            finally { frame = saved2; noCount = savedNoCount; }
            // An OUTPUT argument for a parameter that is not declared OUTPUT is silently treated
            // as input here. SQL Server rejects such a call with an error.
            for (int i = 0; i < pars.Count; i++)
                if (bound[i] != null && bound[i].Output && pars[i].Modifier == ParameterModifier.Output)
                { bound[i].Value = nf.Vars[pars[i].VariableName.Value].Value; bound[i].Type = nf.Vars[pars[i].VariableName.Value].Type; }
            return nf.Return ?? 0;
        }

        object ScalarP(string sql, params object[] ps)
        {
            using (var cmd = Conn.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < ps.Length; i++) cmd.Parameters.AddWithValue("@p" + i, Conv.ToStore(ps[i]));
                return cmd.ExecuteScalar() ?? DBNull.Value;
            }
        }
    }
}
