// Part of the SQL Server stand-in: DDL (tables, constraints, procedures), sp_rename, DBCC CHECKIDENT, BACKUP and RESTORE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    internal sealed partial class Session
    {
        static readonly Random rnd = new Random();
        static string Hex() { lock (rnd) return rnd.Next().ToString("X8"); }
        static string Q(string n) => Translator.Q(n);

        bool ObjectExists(string name) => !(ScalarP("SELECT id FROM __objs WHERE name=@p0", name) is DBNull);
        static TsqlException Exists(string name) => new TsqlException(2714, "There is already an object named '" + name + "' in the database.");

        bool Ddl(TSqlStatement st)
        {
            switch (st)
            {
                case CreateTableStatement ct: WithSavepoint(() => CreateTable(ct)); return true;
                case AlterTableAddTableElementStatement add: WithSavepoint(() => AlterAdd(add)); return true;
                case AlterTableAlterColumnStatement alc: WithSavepoint(() => AlterColumn(alc)); return true;
                case AlterTableDropTableElementStatement drop: WithSavepoint(() => AlterDrop(drop)); return true;
                // ALTER TABLE ... CHECK or NOCHECK CONSTRAINT is accepted and does nothing here,
                // whereas SQL Server enables or disables the named constraints.
                case AlterTableConstraintModificationStatement _: return true;
                case DropTableStatement dt:
                    WithSavepoint(() =>
                    {
                        foreach (var o in dt.Objects)
                        {
                            var t = Table(o.BaseIdentifier.Value);
                            if (t == null || t.Id == 0) { if (dt.IsIfExists) continue; throw new TsqlException(3701, "Cannot drop the table '" + o.BaseIdentifier.Value + "', because it does not exist or you do not have permission."); }
                            Run("DROP TABLE " + t.SqlName); Run("DELETE FROM __objs WHERE id=" + t.Id);
                        }
                    });
                    return true;
                case TruncateTableStatement tt:
                    {
                        var t = Table(tt.TableName.BaseIdentifier.Value) ?? throw new TsqlException(4701, "Cannot find the object \"" + tt.TableName.BaseIdentifier.Value + "\" because it does not exist or you do not have permissions.");
                        Run("DELETE FROM " + t.SqlName); Run("UPDATE __objs SET identcur=NULL WHERE id=" + t.Id); return true;
                    }
                case ProcedureStatementBody pb when st is CreateProcedureStatement || st is AlterProcedureStatement || st is CreateOrAlterProcedureStatement:
                    {
                        var name = pb.ProcedureReference.Name.BaseIdentifier.Value;
                        bool exists = !(ScalarP("SELECT id FROM __objs WHERE name=@p0 AND xtype='P'", name) is DBNull);
                        var text = Translator.Text(st);
                        CheckProc(pb);
                        if (st is CreateProcedureStatement)
                        {
                            if (ObjectExists(name)) throw Exists(name);
                            ScalarP("INSERT INTO __objs(name,xtype,def,crdate) VALUES(@p0,'P',@p1,@p2)", name, text, DateTime.Now);
                        }
                        else if (!exists)
                        {
                            if (st is AlterProcedureStatement) throw new TsqlException(208, "Invalid object name '" + name + "'.");
                            ScalarP("INSERT INTO __objs(name,xtype,def,crdate) VALUES(@p0,'P',@p1,@p2)", name, text, DateTime.Now);
                        }
                        else ScalarP("UPDATE __objs SET def=@p1 WHERE name=@p0 AND xtype='P'", name, text);
                        return true;
                    }
                case DropProcedureStatement dp:
                    foreach (var o in dp.Objects)
                    {
                        var n = o.BaseIdentifier.Value;
                        if (ScalarP("SELECT id FROM __objs WHERE name=@p0 AND xtype='P'", n) is DBNull) { if (dp.IsIfExists) continue; throw new TsqlException(3701, "Cannot drop the procedure '" + n + "', because it does not exist or you do not have permission."); }
                        ScalarP("DELETE FROM __objs WHERE name=@p0 AND xtype='P'", n);
                    }
                    return true;
                case CreateIndexStatement ci:
                    {
                        var t = Table(ci.OnName.BaseIdentifier.Value) ?? throw new TsqlException(208, "Invalid object name '" + ci.OnName.BaseIdentifier.Value + "'.");
                        // The index name is prefixed with ix_ and the table name because SQLite
                        // index names are shared across the whole database, while SQL Server keeps
                        // index names per table.
                        Run("CREATE " + (ci.Unique ? "UNIQUE " : "") + "INDEX " + Q("ix_" + t.Name + "_" + ci.Name.Value) + " ON " + t.SqlName + "(" + string.Join(",", ci.Columns.Select(c => Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")");
                        return true;
                    }
                // DROP INDEX succeeds here without removing any index or checking that it exists,
                // whereas SQL Server drops it and fails with an error when it is not found.
                case DropIndexStatement _: return true;
            }
            return false;
        }

        void WithSavepoint(Action a)
        {
            Run("SAVEPOINT ddl");
            try { a(); Run("RELEASE ddl"); }
            catch { try { Run("ROLLBACK TO ddl"); Run("RELEASE ddl"); } catch { } catalog = null; throw; }
            catalog = null;
        }

        /// <summary>SQL Server resolves columns of existing tables when a procedure is created: an unknown column fails it.</summary>
        void CheckProc(ProcedureStatementBody pb)
        {
            var saved = frame; frame = new Frame { Proc = pb.ProcedureReference.Name.BaseIdentifier.Value };
            try
            {
                foreach (var p in pb.Parameters) frame.Vars[p.VariableName.Value] = new Var { Name = p.VariableName.Value, Type = TType.FromDataType(p.DataType) };
                DryList(pb.StatementList?.Statements);
            }
            finally { frame = saved; }
        }

        sealed class TableCollector : TSqlFragmentVisitor
        {
            public readonly List<string> Names = new List<string>();
            public override void Visit(NamedTableReference n) { Names.Add(n.SchemaObject.BaseIdentifier.Value); }
        }

        void DryList(IEnumerable<TSqlStatement> list) { if (list != null) foreach (var st in list) Dry(st); }

        void Dry(TSqlStatement st)
        {
            switch (st)
            {
                case BeginEndBlockStatement be: DryList(be.StatementList.Statements); return;
                case IfStatement i: DryCheck(st, () => { var tr = Tr(); tr.B(i.Predicate, tr.NewScope()); }, i.Predicate); Dry(i.ThenStatement); if (i.ElseStatement != null) Dry(i.ElseStatement); return;
                case WhileStatement w: DryCheck(st, () => { var tr = Tr(); tr.B(w.Predicate, tr.NewScope()); }, w.Predicate); Dry(w.Statement); return;
                case DeclareVariableStatement d:
                    foreach (var v in d.Declarations)
                    {
                        if (v.Value != null) DryCheck(st, () => { var tr = Tr(); tr.E(v.Value, tr.NewScope()); }, v.Value);
                        frame.Vars[v.VariableName.Value] = new Var { Name = v.VariableName.Value, Type = TType.FromDataType(v.DataType) };
                    }
                    return;
                case SetVariableStatement sv: DryCheck(st, () => { if (Variable(sv.Variable.Name) == null) throw new TsqlException(137, "Must declare the scalar variable \"" + sv.Variable.Name + "\".", 15, 2); var tr = Tr(); tr.E(sv.Expression, tr.NewScope()); }, st); return;
                case ReturnStatement r: if (r.Expression != null) DryCheck(st, () => { var tr = Tr(); tr.E(r.Expression, tr.NewScope()); }, r.Expression); return;
                case SelectStatement s when s.Into == null: DryCheck(st, () => Tr().Query(s.QueryExpression, null, null, true), st); return;
                case InsertStatement ins when ins.InsertSpecification.InsertSource is ValuesInsertSource || ins.InsertSpecification.InsertSource is SelectInsertSource:
                    DryCheck(st, () =>
                    {
                        var tn = ins.InsertSpecification.Target as NamedTableReference; var t = tn == null ? null : Table(tn.SchemaObject.BaseIdentifier.Value);
                        if (t == null && Translator.Lenient)
                        {
                            var tr = Tr();
                            if (ins.InsertSpecification.InsertSource is SelectInsertSource sis) tr.Query(sis.Select, null, null);
                            else foreach (var rv in ((ValuesInsertSource)ins.InsertSpecification.InsertSource).RowValues) foreach (var cv in rv.ColumnValues) tr.E(cv, tr.NewScope());
                            return;
                        }
                        if (t != null) Tr().Insert(ins.InsertSpecification, t, true, out _);
                    }, st);
                    return;
                case UpdateStatement u: DryCheck(st, () => Tr().Update(u.UpdateSpecification, out _), st); return;
                case DeleteStatement d2: DryCheck(st, () => Tr().Delete(d2.DeleteSpecification, out _), st); return;
            }
        }

        void DryCheck(TSqlStatement st, Action a, TSqlFragment scope)
        {
            var tc = new TableCollector(); scope.Accept(tc);
            if (tc.Names.Any(n => Table(n) == null) && !Translator.Lenient) return; // deferred name resolution
            try { a(); }
            catch (TsqlException e) when (!Translator.Lenient && (e.Number == 207 || e.Number == 4104 || e.Number == 137 || e.Number == 109 || e.Number == 110 || e.Number == 120 || e.Number == 209)) { throw; }
            catch (TsqlException e) { if (e.Number != 208 && e.Number != 544 || Translator.Lenient) Console.Error.WriteLine("[engine] " + frame.Proc + ": cannot translate (" + e.Number + " " + e.Message + "): " + Translator.Text(st).Replace("\n", " ").Substring(0, Math.Min(200, Translator.Text(st).Length))); }
        }

        ColMeta ColumnDef(ColumnDefinition cd, TableMeta t)
        {
            var c = new ColMeta { Name = cd.ColumnIdentifier.Value, Type = cd.DataType == null ? TType.Int : TType.FromDataType(cd.DataType) };
            if (cd.IdentityOptions != null)
            {
                c.Ident = true; c.Nullable = false;
                if (cd.IdentityOptions.IdentitySeed != null) c.Seed = Convert.ToInt64(Eval(cd.IdentityOptions.IdentitySeed).v);
                if (cd.IdentityOptions.IdentityIncrement != null) c.Inc = Convert.ToInt64(Eval(cd.IdentityOptions.IdentityIncrement).v);
            }
            if (cd.DefaultConstraint != null) { c.Default = Translator.Text(cd.DefaultConstraint.Expression); c.DefaultName = cd.DefaultConstraint.ConstraintIdentifier?.Value ?? "DF__" + Trunc(t.Name, 9) + "__" + Trunc(c.Name, 5) + "__" + Hex(); }
            foreach (var k in cd.Constraints)
            {
                switch (k)
                {
                    case NullableConstraintDefinition n: c.Nullable = n.Nullable; break;
                    case UniqueConstraintDefinition u:
                        t.Cons.Add(new ConsMeta { Name = u.ConstraintIdentifier?.Value ?? AutoName(u.IsPrimaryKey ? "PK" : "UQ", t.Name), Kind = u.IsPrimaryKey ? "PK" : "UQ", Cols = { c.Name } });
                        if (u.IsPrimaryKey) c.Nullable = false; break;
                    case DefaultConstraintDefinition d: c.Default = Translator.Text(d.Expression); c.DefaultName = d.ConstraintIdentifier?.Value ?? "DF__" + Trunc(t.Name, 9) + "__" + Trunc(c.Name, 5) + "__" + Hex(); break;
                }
            }
            return c;
        }
        static string Trunc(string s, int n) => s.Length > n ? s.Substring(0, n) : s;
        static string AutoName(string kind, string table) => kind + "__" + Trunc(table, 16) + "__" + Hex();

        void TableConstraint(ConstraintDefinition k, TableMeta t)
        {
            switch (k)
            {
                case UniqueConstraintDefinition u:
                    {
                        var cons = new ConsMeta { Name = u.ConstraintIdentifier?.Value ?? AutoName(u.IsPrimaryKey ? "PK" : "UQ", t.Name), Kind = u.IsPrimaryKey ? "PK" : "UQ" };
                        foreach (var col in u.Columns)
                        {
                            var n = col.Column.MultiPartIdentifier.Identifiers.Last().Value;
                            var cm = t.Col(n) ?? throw new TsqlException(1911, "Column name '" + n + "' does not exist in the target table or view.");
                            cons.Cols.Add(cm.Name); if (u.IsPrimaryKey) cm.Nullable = false;
                        }
                        if (u.IsPrimaryKey && t.Cons.Any(x => x.Kind == "PK")) throw new TsqlException(1779, "Table '" + t.Name + "' already has a primary key defined on it.");
                        t.Cons.Add(cons); break;
                    }
                case DefaultConstraintDefinition d:
                    {
                        var n = d.Column?.Value; var cm = n == null ? null : t.Col(n) ?? throw new TsqlException(1752, "Column '" + n + "' in table '" + t.Name + "' is invalid for creating a default constraint.");
                        if (cm.DefaultName != null) throw new TsqlException(1781, "Column already has a DEFAULT bound to it.");
                        cm.Default = Translator.Text(d.Expression); cm.DefaultName = d.ConstraintIdentifier?.Value ?? "DF__" + Trunc(t.Name, 9) + "__" + Trunc(cm.Name, 5) + "__" + Hex(); break;
                    }
                // CHECK and FOREIGN KEY constraints are not kept, so rows are not checked against
                // them, unlike SQL Server, which enforces both.
                case CheckConstraintDefinition _: case ForeignKeyConstraintDefinition _: break;
                default: throw Translator.Syntax("CONSTRAINT");
            }
        }

        void CheckConsNames(TableMeta t)
        {
            var names = t.Cons.Select(c => c.Name).Concat(t.Cols.Where(c => c.DefaultName != null).Select(c => c.DefaultName)).ToList();
            foreach (var n in names)
            {
                if (names.Count(x => x.Equals(n, StringComparison.OrdinalIgnoreCase)) > 1 || ObjectExists(n)) throw Exists(n);
                if (catalog.Values.Where(x => x.Id != t.Id && x.Id != 0).Any(x => x.Cons.Any(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase)) || x.Cols.Any(c => n.Equals(c.DefaultName, StringComparison.OrdinalIgnoreCase)))) throw Exists(n);
            }
        }

        void CreateTable(CreateTableStatement ct)
        {
            var name = ct.SchemaObjectName.BaseIdentifier.Value;
            // A name starting with # raises a syntax error here, whereas SQL Server creates a
            // temporary table.
            if (name.StartsWith("#")) throw Translator.Syntax(name);
            if (Table(name) != null || ObjectExists(name)) throw Exists(name);
            var t = new TableMeta { Name = name };
            foreach (var cd in ct.Definition.ColumnDefinitions)
            {
                if (t.Col(cd.ColumnIdentifier.Value) != null) throw new TsqlException(2705, "Column names in each table must be unique. Column name '" + cd.ColumnIdentifier.Value + "' in table '" + name + "' is specified more than once.");
                t.Cols.Add(ColumnDef(cd, t));
            }
            if (t.Cols.Count(c => c.Ident) > 1) throw new TsqlException(2744, "Multiple identity columns specified for table '" + name + "'. Only one identity column per table is allowed.");
            foreach (var k in ct.Definition.TableConstraints) TableConstraint(k, t);
            Table(name); CheckConsNames(t);
            CreateTableFromMeta(t);
        }

        void CreateTableFromMeta(TableMeta t)
        {
            t.Id = Convert.ToInt64(ScalarP("INSERT INTO __objs(name,xtype,crdate) VALUES(@p0,'U',@p1) RETURNING id", t.Name, DateTime.Now));
            t.SqlName = Q(t.Name);
            Run(CreateSql(t, t.SqlName));
            Extras(t);
            SaveMeta(t);
        }

        void SaveMeta(TableMeta t) { ScalarP("UPDATE __objs SET def=@p1, name=@p2 WHERE id=@p0", t.Id, JsonSerializer.Serialize(t, Json), t.Name); catalog = null; }

        static string CreateSql(TableMeta t, string sqlName)
            => "CREATE TABLE " + sqlName + " (" + string.Join(", ", t.Cols.Select(c => Q(c.Name) + " " + c.Type.SqliteDecl() + (!c.Nullable && !c.Ident ? " NOT NULL" : ""))) + ")";

        void Extras(TableMeta t)
        {
            foreach (var c in t.Cons.Where(x => x.Kind == "PK" || x.Kind == "UQ"))
            {
                try { Run("CREATE UNIQUE INDEX " + Q(c.Name) + " ON " + Q(t.Name) + "(" + string.Join(",", c.Cols.Select(Q)) + ")"); }
                catch (SqliteException e) when (e.Message.Contains("UNIQUE"))
                { throw new TsqlException(1505, "The CREATE UNIQUE INDEX statement terminated because a duplicate key was found for the object name 'dbo." + t.Name + "' and the index name '" + c.Name + "'."); }
            }
            var id = t.IdentCol;
            if (id != null)
            {
                string cn = Q(id.Name), tn = Q(t.Name);
                Run("CREATE TRIGGER " + Q("__id_" + t.Id) + " AFTER INSERT ON " + tn + " FOR EACH ROW WHEN NEW." + cn + " IS NULL BEGIN " +
                    "UPDATE __objs SET identcur = CASE WHEN identcur IS NULL THEN " + id.Seed + " ELSE identcur + (" + id.Inc + ") END WHERE id=" + t.Id + "; " +
                    "UPDATE " + tn + " SET " + cn + " = (SELECT identcur FROM __objs WHERE id=" + t.Id + ") WHERE rowid=NEW.rowid; END");
                Run("CREATE TRIGGER " + Q("__idx_" + t.Id) + " AFTER INSERT ON " + tn + " FOR EACH ROW WHEN NEW." + cn + " IS NOT NULL BEGIN " +
                    "UPDATE __objs SET identcur = CASE WHEN identcur IS NULL OR NEW." + cn + (id.Inc >= 0 ? " > " : " < ") + "identcur THEN NEW." + cn + " ELSE identcur END WHERE id=" + t.Id + "; END");
            }
        }

        /// <summary>Rebuilds the table under its new definition; exprs gives each new column's value from the old table (null: its default or NULL).</summary>
        void Rebuild(TableMeta t, Dictionary<string, string> exprs)
        {
            var tmp = Q("__rb_" + t.Id);
            Run(CreateSql(t, tmp));
            var cols = t.Cols.Where(c => exprs.ContainsKey(c.Name)).ToList();
            if (cols.Count > 0)
                Run("INSERT INTO " + tmp + " (" + string.Join(",", cols.Select(c => Q(c.Name))) + ") SELECT " + string.Join(",", cols.Select(c => exprs[c.Name])) + " FROM " + Q(t.Name));
            Run("DROP TABLE " + Q(t.Name));
            Run("ALTER TABLE " + tmp + " RENAME TO " + Q(t.Name));
            Extras(t); SaveMeta(t);
        }

        TableMeta Clone(TableMeta t) { var c = JsonSerializer.Deserialize<TableMeta>(JsonSerializer.Serialize(t, Json), Json); c.Id = t.Id; c.SqlName = t.SqlName; return c; }

        TableMeta MustTable(SchemaObjectName n) { var t = Table(n.BaseIdentifier.Value); if (t == null || t.Id == 0) throw new TsqlException(4902, "Cannot find the object \"" + n.BaseIdentifier.Value + "\" because it does not exist or you do not have permissions."); return Clone(t); }

        Dictionary<string, string> Same(TableMeta t) => t.Cols.ToDictionary(c => c.Name, c => Q(c.Name), StringComparer.OrdinalIgnoreCase);

        void AlterAdd(AlterTableAddTableElementStatement add)
        {
            var t = MustTable(add.SchemaObjectName);
            var ex = Same(t);
            foreach (var cd in add.Definition.ColumnDefinitions)
            {
                if (t.Col(cd.ColumnIdentifier.Value) != null) throw new TsqlException(2705, "Column names in each table must be unique. Column name '" + cd.ColumnIdentifier.Value + "' in table '" + t.Name + "' is specified more than once.");
                var c = ColumnDef(cd, t);
                t.Cols.Add(c);
                bool hasRows = Scalar("SELECT EXISTS(SELECT 1 FROM " + Q(t.Name) + ")") is long l && l == 1;
                if (c.Default != null && (!c.Nullable || (cd.DefaultConstraint?.WithValues ?? false)))
                {
                    var tr = Tr(); var parser = new TSql160Parser(true); var e = parser.ParseExpression(new StringReader(c.Default), out _);
                    var r = tr.E(e, tr.NewScope()); ex[c.Name] = Translator.Coerce(r.sql, r.t, c.Type);
                }
                else if (!c.Nullable && !c.Ident && hasRows)
                    throw new TsqlException(4901, "ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified, or the column being added is an identity or timestamp column, or alternatively if none of the previous conditions are satisfied the table must be empty to allow addition of this column. Column '" + c.Name + "' cannot be added to non-empty table '" + t.Name + "' because it does not satisfy these conditions.");
            }
            foreach (var k in add.Definition.TableConstraints) TableConstraint(k, t);
            CheckConsNames(t);
            var identNew = add.Definition.ColumnDefinitions.Any(c => c.IdentityOptions != null);
            Rebuild(t, ex);
            if (identNew)
            {
                var id = t.IdentCol;
                Run("UPDATE " + Q(t.Name) + " SET " + Q(id.Name) + " = " + id.Seed + " + (rowid - (SELECT min(rowid) FROM " + Q(t.Name) + ")) * " + id.Inc);
                Run("UPDATE __objs SET identcur=(SELECT max(" + Q(id.Name) + ") FROM " + Q(t.Name) + ") WHERE id=" + t.Id);
            }
        }

        void AlterColumn(AlterTableAlterColumnStatement alc)
        {
            var t = MustTable(alc.SchemaObjectName);
            var c = t.Col(alc.ColumnIdentifier.Value) ?? throw new TsqlException(4924, "ALTER TABLE ALTER COLUMN failed because column '" + alc.ColumnIdentifier.Value + "' does not exist in table '" + t.Name + "'.");
            var old = c.Type;
            if (alc.DataType != null) c.Type = TType.FromDataType(alc.DataType);
            var opt = alc.AlterTableAlterColumnOption.ToString();
            if (opt == "NotNull") c.Nullable = false; else if (opt == "Null" || alc.DataType != null) c.Nullable = opt != "NotNull";
            if (c.Nullable && t.Cons.Any(k => k.Kind == "PK" && k.Cols.Contains(c.Name, StringComparer.OrdinalIgnoreCase))) c.Nullable = false;
            var ex = Same(t); ex[c.Name] = Translator.Coerce(Q(c.Name), old, c.Type);
            Rebuild(t, ex);
        }

        void AlterDrop(AlterTableDropTableElementStatement drop)
        {
            var t = MustTable(drop.SchemaObjectName);
            foreach (var el in drop.AlterTableDropTableElements)
            {
                var n = el.Name.Value;
                if (el.TableElementType == TableElementType.Column)
                {
                    var c = t.Col(n);
                    if (c == null) { if (el.IsIfExists) continue; throw new TsqlException(4924, "ALTER TABLE DROP COLUMN failed because column '" + n + "' does not exist in table '" + t.Name + "'."); }
                    var dep = t.Cons.FirstOrDefault(k => k.Cols.Contains(c.Name, StringComparer.OrdinalIgnoreCase))?.Name ?? c.DefaultName;
                    if (dep != null) throw new TsqlException(5074, "The object '" + dep + "' is dependent on column '" + c.Name + "'.");
                    t.Cols.Remove(c);
                }
                else
                {
                    var k = t.Cons.FirstOrDefault(x => x.Name.Equals(n, StringComparison.OrdinalIgnoreCase));
                    var dc = t.Cols.FirstOrDefault(x => n.Equals(x.DefaultName, StringComparison.OrdinalIgnoreCase));
                    if (k != null) t.Cons.Remove(k);
                    else if (dc != null) { dc.Default = null; dc.DefaultName = null; }
                    else { if (el.IsIfExists) continue; throw new TsqlException(3728, "'" + n + "' is not a constraint."); }
                }
            }
            Rebuild(t, Same(t));
        }

        void SpRename(List<Arg> args)
        {
            string a0 = Convert.ToString(args.ElementAtOrDefault(0)?.Value), a1 = Convert.ToString(args.ElementAtOrDefault(1)?.Value), kind = Convert.ToString(args.ElementAtOrDefault(2)?.Value ?? "");
            if (string.IsNullOrEmpty(a0) || string.IsNullOrEmpty(a1)) throw new TsqlException(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (" + kind + ") is wrong.");
            WithSavepoint(() =>
            {
                var parts = a0.Replace("[", "").Replace("]", "").Split('.').ToList();
                if (parts.Count > 1 && parts[0].Equals("dbo", StringComparison.OrdinalIgnoreCase) && !kind.Equals("COLUMN", StringComparison.OrdinalIgnoreCase)) parts.RemoveAt(0);
                if (kind.Equals("COLUMN", StringComparison.OrdinalIgnoreCase) || parts.Count >= 2)
                {
                    var tn = parts[parts.Count - 2]; var cn = parts[parts.Count - 1];
                    var tm = Table(tn); var c = tm == null || tm.Id == 0 ? null : tm.Col(cn);
                    if (c == null) throw new TsqlException(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                    var t = Clone(tm); c = t.Col(cn);
                    if (t.Col(a1) != null && !a1.Equals(c.Name, StringComparison.OrdinalIgnoreCase)) throw new TsqlException(2705, "Column names in each table must be unique. Column name '" + a1 + "' in table '" + t.Name + "' is specified more than once.");
                    Run("ALTER TABLE " + Q(t.Name) + " RENAME COLUMN " + Q(c.Name) + " TO " + Q(a1));
                    foreach (var k in t.Cons) for (int i = 0; i < k.Cols.Count; i++) if (k.Cols[i].Equals(c.Name, StringComparison.OrdinalIgnoreCase)) k.Cols[i] = a1;
                    c.Name = a1; SaveMeta(t);
                }
                else
                {
                    var tm = Table(parts[0]);
                    if (tm != null && tm.Id != 0)
                    {
                        if (ObjectExists(a1)) throw Exists(a1);
                        var t = Clone(tm);
                        Run("ALTER TABLE " + Q(t.Name) + " RENAME TO " + Q(a1 + "__tmp"));
                        Run("ALTER TABLE " + Q(a1 + "__tmp") + " RENAME TO " + Q(a1));
                        t.Name = a1; SaveMeta(t);
                    }
                    else if (!(ScalarP("SELECT id FROM __objs WHERE name=@p0 AND xtype='P'", parts[0]) is DBNull)) ScalarP("UPDATE __objs SET name=@p1 WHERE name=@p0 AND xtype='P'", parts[0], a1);
                    else throw new TsqlException(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (" + kind + ") is wrong.");
                }
            });
            result.Items.Add(new InfoItem { Info = new SqlError { Number = 15477, Class = 10, Message = "Caution: Changing any part of an object name could break scripts and stored procedures.", Procedure = "sp_rename" } });
        }

        void CheckIdent(List<Arg> args)
        {
            // With no arguments nothing is done and no message comes back, whereas SQL Server
            // requires the table name.
            if (args.Count == 0) return;
            var name = Convert.ToString(args[0].Value).Replace("[", "").Replace("]", ""); if (name.Contains('.')) name = name.Substring(name.LastIndexOf('.') + 1);
            var t = Table(name) ?? throw new TsqlException(2501, "Cannot find a table or object with the name \"" + name + "\". Check the system catalog.");
            bool reseed = args.Count > 1 && Convert.ToString(args[1].Value).Equals("reseed", StringComparison.OrdinalIgnoreCase);
            // With only the table name, just the completion message comes back, whereas SQL Server
            // reports the current identity value and resets it to the column's maximum when it is
            // lower; a table with no identity column also passes silently here, where SQL Server
            // raises an error.
            if (reseed && t.IdentCol != null)
            {
                object v = args.Count > 2 ? args[2].Value : Scalar("SELECT max(" + Q(t.IdentCol.Name) + ") FROM " + t.SqlName);
                ScalarP("UPDATE __objs SET identcur=@p1 WHERE id=@p0", t.Id, Conv.IsNull(v) ? (object)DBNull.Value : Convert.ToInt64(v));
            }
            result.Items.Add(new InfoItem { Info = new SqlError { Number = 2559, Class = 10, Message = "DBCC execution completed. If DBCC printed error messages, contact your system administrator." } });
        }

        string DeviceOf(IList<DeviceInfo> devices)
        {
            var dev = devices.FirstOrDefault() ?? throw Translator.Syntax("DISK");
            var r = Eval(dev.PhysicalDevice ?? throw Translator.Syntax("DISK"));
            return engine.MapPath(Convert.ToString(r.v));
        }

        string DbNameOf(IdentifierOrValueExpression n) => n.Identifier?.Value ?? Convert.ToString(Eval(n.ValueExpression).v);

        void Backup(BackupDatabaseStatement bk)
        {
            var name = DbNameOf(bk.DatabaseName); var path = DeviceOf(bk.Devices);
            if (tranCount > 0) throw new TsqlException(3021, "Cannot perform a backup or restore operation within a transaction.");
            var target = engine.Db(name);
            // An existing file at the path is replaced, and the backup is a SQLite copy of the
            // database made with VACUUM INTO, whereas SQL Server by default (NOINIT) appends a
            // backup set in its own format to an existing media file.
            if (File.Exists(path)) File.Delete(path);
            if (target == db) { Run("VACUUM INTO '" + path.Replace("'", "''") + "'"); }
            else
            {
                lock (target.Lock)
                    using (var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = target.Path, Pooling = false }.ToString()))
                    { c.Open(); using (var cmd = c.CreateCommand()) { cmd.CommandText = "VACUUM INTO '" + path.Replace("'", "''") + "'"; cmd.ExecuteNonQuery(); } }
            }
            result.Items.Add(new InfoItem { Info = new SqlError { Number = 3014, Class = 0, Message = "BACKUP DATABASE successfully processed." } });
        }

        void Restore(RestoreStatement rs)
        {
            var name = DbNameOf(rs.DatabaseName); var path = DeviceOf(rs.Devices);
            if (!File.Exists(path)) throw new TsqlException(3201, "Cannot open backup device '" + path + "'. Operating system error 2(The system cannot find the file specified.).");
            if (tranCount > 0) throw new TsqlException(3021, "Cannot perform a backup or restore operation within a transaction.");
            var target = engine.Db(name);
            Action swap = () =>
            {
                // Other sessions on the target database are closed rather than refused, whereas
                // SQL Server fails the RESTORE while the database is in use because it cannot get
                // exclusive access.
                foreach (var s in target.Sessions.ToList()) s.CloseConnection();
                SqliteConnection.ClearAllPools();
                foreach (var ext in new[] { "-wal", "-shm" }) if (File.Exists(target.Path + ext)) File.Delete(target.Path + ext);
                File.Copy(path, target.Path, true);
            };
            if (target == db) swap(); else lock (target.Lock) swap();
            result.Items.Add(new InfoItem { Info = new SqlError { Number = 3014, Class = 0, Message = "RESTORE DATABASE successfully processed." } });
        }
    }
}
