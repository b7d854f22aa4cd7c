// Part of the SQL Server stand-in: translates ScriptDom T-SQL queries and DML into SQLite SQL with result types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    public sealed class ColMeta
    {
        public string Name; public TType Type; public bool Nullable = true; public bool Ident; public long Seed = 1, Inc = 1;
        public string Default; public string DefaultName;
    }
    public sealed class ConsMeta { public string Name; public string Kind; public List<string> Cols = new List<string>(); }
    public sealed class TableMeta
    {
        public long Id; public string Name; public List<ColMeta> Cols = new List<ColMeta>(); public List<ConsMeta> Cons = new List<ConsMeta>();
        [System.Text.Json.Serialization.JsonIgnore] public string SqlName;
        [System.Text.Json.Serialization.JsonIgnore] public bool AnyCols;
        public ColMeta Col(string n) => Cols.FirstOrDefault(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase)) ?? (AnyCols ? new ColMeta { Name = n, Type = TType.VarChar(50) } : null);
        public ColMeta IdentCol => Cols.FirstOrDefault(c => c.Ident);
    }

    public sealed class Col { public string Name; public TType Type; public string Sql; public bool IsNull; }
    sealed class Source { public string Alias; public string Table; public List<Col> Cols; public bool Any; }
    sealed class Scope { public List<Source> Sources = new List<Source>(); public Scope Parent; public List<Col> Select; }
    public sealed class Var { public string Name; public TType Type; public object Value = DBNull.Value; }

    /// <summary>What the translator needs from the session.</summary>
    public interface ITranslateContext
    {
        TableMeta Table(string name);
        Var Variable(string name);
        string DatabaseName { get; }
    }

    public sealed class QueryOut { public string Sql; public List<Col> Cols; public List<(Var v, int i)> Assign = new List<(Var, int)>(); }

    internal sealed class Translator
    {
        readonly ITranslateContext ctx;
        public readonly HashSet<string> UsedVars = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public static readonly TType TNull = new TType(SqlType.Int, 4, 10);
        public Translator(ITranslateContext c) { ctx = c; }
        /// <summary>Test aid: unknown tables accept any column (used to check that procedure bodies translate).</summary>
        public static bool Lenient = Environment.GetEnvironmentVariable("SQLSTANDIN_LENIENT") == "1";

        public static string Q(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";
        static string Lit(string s) => "'" + s.Replace("'", "''") + "'";
        public static TsqlException Syntax(string near) => new TsqlException(102, "Incorrect syntax near '" + near + "'.", 15);
        static TsqlException NotSupported(TSqlFragment f) => new TsqlException(102, "Incorrect syntax near '" + Text(f) + "'.", 15);
        public static string Text(TSqlFragment f)
        {
            if (f == null || f.ScriptTokenStream == null || f.FirstTokenIndex < 0) return "";
            var sb = new StringBuilder();
            for (int i = f.FirstTokenIndex; i <= f.LastTokenIndex; i++) sb.Append(f.ScriptTokenStream[i].Text);
            return sb.ToString();
        }

        // ---------------------------------------------------------------- types
        public static TType Unify(TType a, TType b)
        {
            if (ReferenceEquals(a, TNull)) return b; if (ReferenceEquals(b, TNull)) return a;
            if (a.IsString && b.IsString)
            {
                var t = a.Prec >= b.Prec ? a : b;
                return new TType(t.T == SqlType.Char ? SqlType.VarChar : t.T == SqlType.NChar ? SqlType.NVarChar : t.T, a.Len < 0 || b.Len < 0 ? -1 : Math.Max(a.Len, b.Len));
            }
            if (a.T == SqlType.Decimal && b.IsExact || b.T == SqlType.Decimal && a.IsExact || a.T == SqlType.Decimal && b.IsInt || b.T == SqlType.Decimal && a.IsInt)
            {
                var (p1, s1) = a.DecPS(); var (p2, s2) = b.DecPS(); int s = Math.Max(s1, s2); return TType.Dec(Math.Max(p1 - s1, p2 - s2) + s, s);
            }
            return a.Prec >= b.Prec ? a : b;
        }

        static TType Arith(BinaryExpressionType op, TType a, TType b)
        {
            if (ReferenceEquals(a, TNull) && ReferenceEquals(b, TNull)) return TType.Int;
            if (ReferenceEquals(a, TNull)) a = b; if (ReferenceEquals(b, TNull)) b = a;
            var hi = a.Prec >= b.Prec ? a : b;
            if (hi.IsString) hi = TType.Float; // should not happen for arithmetic
            if (hi.T == SqlType.Decimal || (hi.T == SqlType.Money && (a.T == SqlType.Decimal || b.T == SqlType.Decimal)))
            {
                var (p1, s1) = a.DecPS(); var (p2, s2) = b.DecPS();
                switch (op)
                {
                    case BinaryExpressionType.Add: case BinaryExpressionType.Subtract: { int s = Math.Max(s1, s2); return TType.Dec(Math.Max(p1 - s1, p2 - s2) + s + 1, s); }
                    case BinaryExpressionType.Multiply: return TType.Dec(p1 + p2 + 1, s1 + s2);
                    case BinaryExpressionType.Divide: { int s = Math.Max(6, s1 + p2 + 1); return TType.Dec(p1 - s1 + s2 + s, s); }
                    default: return TType.Dec(Math.Min(p1 - s1, p2 - s2) + Math.Max(s1, s2), Math.Max(s1, s2));
                }
            }
            if (hi.IsInt && hi.T != SqlType.BigInt && hi.T != SqlType.Int) return TType.Int;
            if (hi.T == SqlType.Bit) return TType.Int;
            return hi;
        }

        // ---------------------------------------------------------------- conversions
        public static string Cv(string sql, TType src, TType dst, int style = -1)
            => "__cv(" + sql + "," + (src == null || ReferenceEquals(src, TNull) ? "''" : Lit(Conv.Code(src))) + "," + Lit(Conv.Code(dst)) + "," + style + ")";

        /// <summary>Implicit conversion of a value of type src stored into a column/variable of type dst.</summary>
        public static string Coerce(string sql, TType src, TType dst)
        {
            if (ReferenceEquals(src, TNull) || sql == "NULL") return sql;
            if (dst.IsDate) return src.IsDate && dst.T == SqlType.DateTime ? sql : Cv(sql, src, dst);
            if (dst.IsInt && !src.IsInt) return Cv(sql, src, dst);
            if (dst.IsNumeric && src.IsString) return Cv(sql, src, dst);
            if (dst.IsExact && src.IsNumeric) return Cv(sql, src, dst);
            if (dst.IsString && (src.IsNumeric || src.IsDate)) return Cv(sql, src, dst);
            if (dst.IsString && dst.Len > 0 && src.IsString && (src.Len < 0 || src.Len > dst.Len)) return sql; // truncation error not emulated
            return sql;
        }

        // ---------------------------------------------------------------- expressions
        public (string sql, TType t) E(ScalarExpression e, Scope s)
        {
            switch (e)
            {
                case null: return ("NULL", TNull);
                case ParenthesisExpression p: { var r = E(p.Expression, s); return ("(" + r.sql + ")", r.t); }
                case IntegerLiteral i:
                    { long v = long.Parse(i.Value, CultureInfo.InvariantCulture); return (i.Value, v > int.MaxValue || v < int.MinValue ? TType.Dec(i.Value.Length, 0) : TType.Int); }
                case NumericLiteral n:
                    {
                        var v = n.Value; int dot = v.IndexOf('.'); int sc = dot < 0 ? 0 : v.Length - dot - 1; int pr = v.Replace(".", "").TrimStart('0').Length;
                        return (v.StartsWith(".") ? "0" + v : v.EndsWith(".") ? v + "0" : v, TType.Dec(Math.Max(pr, sc + 1), sc));
                    }
                case RealLiteral r: return (r.Value, TType.Float);
                case MoneyLiteral m: return (m.Value.TrimStart('$'), new TType(SqlType.Money, 8, 19, 4));
                case StringLiteral sl: return (Lit(sl.Value), sl.IsNational ? TType.NVarChar(Math.Max(1, sl.Value.Length)) : TType.VarChar(Math.Max(1, sl.Value.Length)));
                case NullLiteral _: return ("NULL", TNull);
                case DefaultLiteral _: return ("NULL", TNull);
                case BinaryLiteral bl: return ("X'" + bl.Value.Substring(2) + "'", new TType(SqlType.VarBinary, Math.Max(1, (bl.Value.Length - 2) / 2)));
                case VariableReference v:
                    {
                        var var = ctx.Variable(v.Name) ?? throw new TsqlException(137, "Must declare the scalar variable \"" + v.Name + "\".", 15, 2);
                        UsedVars.Add(var.Name); return (PName(var.Name), var.Type);
                    }
                case GlobalVariableExpression g:
                    {
                        var n = g.Name.ToLowerInvariant(); UsedVars.Add(n);
                        TType t = n == "@@identity" ? TType.Dec(38, 0) : n == "@@version" || n == "@@servername" ? TType.NVarChar(128) : TType.Int;
                        return (PName(n), t);
                    }
                case ColumnReferenceExpression c: return Column(c, s);
                case UnaryExpression u:
                    {
                        var r = E(u.Expression, s);
                        if (u.UnaryExpressionType == UnaryExpressionType.Negative) return ("(-" + r.sql + ")", ReferenceEquals(r.t, TNull) ? TType.Int : r.t);
                        if (u.UnaryExpressionType == UnaryExpressionType.BitwiseNot) return ("(~" + r.sql + ")", r.t);
                        return r;
                    }
                case BinaryExpression b: return Binary(b, s);
                case CastCall cc: { var r = E(cc.Parameter, s); var t = TType.FromDataType(cc.DataType); if (t.IsString && cc.DataType is SqlDataTypeReference sd && sd.Parameters.Count == 0) t.Len = 30; return (Cv(r.sql, r.t, t), t); }
                case ConvertCall cv:
                    {
                        var r = E(cv.Parameter, s); var t = TType.FromDataType(cv.DataType);
                        if (t.IsString && cv.DataType is SqlDataTypeReference sd && sd.Parameters.Count == 0) t.Len = 30;
                        int style = -1; if (cv.Style != null) { var st = E(cv.Style, s); if (cv.Style is IntegerLiteral il) style = int.Parse(il.Value); else return ("__cv(" + r.sql + "," + Lit(Conv.Code(r.t)) + "," + Lit(Conv.Code(t)) + "," + st.sql + ")", t); }
                        return (Cv(r.sql, r.t, t, style), t);
                    }
                case TryCastCall tc: { var r = E(tc.Parameter, s); var t = TType.FromDataType(tc.DataType); return (Cv(r.sql, r.t, t), t); }
                case LeftFunctionCall lf: { var a = E(lf.Parameters[0], s); var n = E(lf.Parameters[1], s); return ("__left(" + a.sql + "," + n.sql + ")", StrOf(a.t)); }
                case RightFunctionCall rf: { var a = E(rf.Parameters[0], s); var n = E(rf.Parameters[1], s); return ("__right(" + a.sql + "," + n.sql + ")", StrOf(a.t)); }
                case CoalesceExpression co:
                    {
                        var parts = co.Expressions.Select(x => E(x, s)).ToList(); var t = parts.Select(p => p.t).Aggregate(Unify);
                        return ("coalesce(" + string.Join(",", parts.Select(p => p.sql)) + ")", t);
                    }
                case NullIfExpression ni: { var a = E(ni.FirstExpression, s); var b = E(ni.SecondExpression, s); return ("nullif(" + a.sql + "," + b.sql + ")", a.t); }
                case IIfCall iif: { var c = B(iif.Predicate, s); var a = E(iif.ThenExpression, s); var b = E(iif.ElseExpression, s); return ("(CASE WHEN " + c + " THEN " + a.sql + " ELSE " + b.sql + " END)", Unify(a.t, b.t)); }
                case SearchedCaseExpression sc:
                    {
                        var sb = new StringBuilder("(CASE"); TType t = TNull;
                        foreach (var w in sc.WhenClauses) { var th = E(w.ThenExpression, s); sb.Append(" WHEN ").Append(B(w.WhenExpression, s)).Append(" THEN ").Append(th.sql); t = Unify(t, th.t); }
                        if (sc.ElseExpression != null) { var el = E(sc.ElseExpression, s); sb.Append(" ELSE ").Append(el.sql); t = Unify(t, el.t); }
                        return (sb.Append(" END)").ToString(), t);
                    }
                case SimpleCaseExpression sc:
                    {
                        var input = E(sc.InputExpression, s); var sb = new StringBuilder("(CASE"); TType t = TNull;
                        foreach (var w in sc.WhenClauses)
                        {
                            var we = E(w.WhenExpression, s); var th = E(w.ThenExpression, s);
                            sb.Append(" WHEN ").Append(Compare(input, we, "=")).Append(" THEN ").Append(th.sql); t = Unify(t, th.t);
                        }
                        if (sc.ElseExpression != null) { var el = E(sc.ElseExpression, s); sb.Append(" ELSE ").Append(el.sql); t = Unify(t, el.t); }
                        return (sb.Append(" END)").ToString(), t);
                    }
                case ScalarSubquery sq:
                    {
                        var q = Query(sq.QueryExpression, s, null);
                        return ("(" + q.Sql + ")", q.Cols.Count > 0 ? q.Cols[0].Type : TNull);
                    }
                case ParameterlessCall pc:
                    switch (pc.ParameterlessCallType)
                    {
                        case ParameterlessCallType.CurrentTimestamp: return ("__now()", TType.DateTime);
                        // Every niladic call other than CURRENT_TIMESTAMP gives 'dbo' in this
                        // stub, so SYSTEM_USER gives 'dbo' here, while SQL Server gives the login
                        // name.
                        default: return ("'dbo'", TType.NVarChar(128));
                    }
                case FunctionCall f: return Function(f, s);
            }
            throw NotSupported(e);
        }

        static TType StrOf(TType t) => t.IsString ? new TType(t.T == SqlType.Char ? SqlType.VarChar : t.T == SqlType.NChar ? SqlType.NVarChar : t.T, t.Len) : TType.VarChar(30);

        public static string PName(string var) => "@" + var.TrimStart('@').ToLowerInvariant().Replace("@", "_g_");

        (string, TType) Column(ColumnReferenceExpression c, Scope s)
        {
            if (c.ColumnType != ColumnType.Regular || c.MultiPartIdentifier == null) throw NotSupported(c);
            var ids = c.MultiPartIdentifier.Identifiers.Select(i => i.Value).ToList();
            string col = ids[ids.Count - 1], qual = ids.Count > 1 ? ids[ids.Count - 2] : null;
            for (var sc = s; sc != null; sc = sc.Parent)
            {
                foreach (var src in sc.Sources)
                {
                    if (qual != null && !qual.Equals(src.Alias, StringComparison.OrdinalIgnoreCase) && !(src.Table != null && qual.Equals(src.Table, StringComparison.OrdinalIgnoreCase) && src.Alias.Equals(src.Table, StringComparison.OrdinalIgnoreCase))) continue;
                    var cm = src.Cols.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                    if (cm != null) return (Q(src.Alias) + "." + Q(cm.Name), cm.Type);
                    if (src.Any) return (Q(src.Alias) + "." + Q(col), TType.VarChar(50));
                }
                if (qual == null && sc.Select != null)
                {
                    var al = sc.Select.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                    if (al != null) return (Q(al.Name), al.Type);
                }
            }
            if (qual == null && (col.Equals("true", StringComparison.OrdinalIgnoreCase))) return ("1", TType.Bit);
            throw new TsqlException(qual != null && !AnySource(s, qual) ? 4104 : 207,
                qual != null && !AnySource(s, qual) ? "The multi-part identifier \"" + string.Join(".", ids) + "\" could not be bound." : "Invalid column name '" + col + "'.");
        }
        static bool AnySource(Scope s, string q) { for (; s != null; s = s.Parent) if (s.Sources.Any(x => x.Alias.Equals(q, StringComparison.OrdinalIgnoreCase))) return true; return false; }

        (string, TType) Binary(BinaryExpression b, Scope s)
        {
            var a = E(b.FirstExpression, s); var c = E(b.SecondExpression, s);
            string op;
            switch (b.BinaryExpressionType)
            {
                case BinaryExpressionType.Add:
                    if ((a.t.IsString || ReferenceEquals(a.t, TNull)) && (c.t.IsString || ReferenceEquals(c.t, TNull)) && !(ReferenceEquals(a.t, TNull) && ReferenceEquals(c.t, TNull)))
                    {
                        var at = ReferenceEquals(a.t, TNull) ? c.t : a.t; var ct = ReferenceEquals(c.t, TNull) ? a.t : c.t;
                        return ("(" + a.sql + "||" + c.sql + ")", new TType(at.IsUnicode || ct.IsUnicode ? SqlType.NVarChar : SqlType.VarChar, at.Len < 0 || ct.Len < 0 ? -1 : Math.Min(8000, at.Len + ct.Len)));
                    }
                    if (a.t.IsDate && !c.t.IsDate) return ("__dateadd('day'," + c.sql + "," + a.sql + ")", a.t);
                    if (c.t.IsDate && !a.t.IsDate) return ("__dateadd('day'," + a.sql + "," + c.sql + ")", c.t);
                    op = "+"; break;
                case BinaryExpressionType.Subtract:
                    if (a.t.IsDate && !c.t.IsDate) return ("__dateadd('day',-(" + c.sql + ")," + a.sql + ")", a.t);
                    if (a.t.IsDate && c.t.IsDate) return (Cv("__datediff('ms'," + c.sql + "," + a.sql + ")/86400000.0", TType.Float, TType.DateTime), TType.DateTime);
                    op = "-"; break;
                case BinaryExpressionType.Multiply: op = "*"; break;
                case BinaryExpressionType.Divide: op = "/"; break;
                case BinaryExpressionType.Modulo: op = "%"; break;
                case BinaryExpressionType.BitwiseAnd: op = "&"; break;
                case BinaryExpressionType.BitwiseOr: op = "|"; break;
                default: throw NotSupported(b);
            }
            var t = Arith(b.BinaryExpressionType, a.t, c.t);
            string x = a.sql, y = c.sql;
            if (a.t.IsString) x = Cv(x, a.t, t.IsNumeric ? t : TType.Float); if (c.t.IsString) y = Cv(y, c.t, t.IsNumeric ? t : TType.Float);
            if (op == "/" && !t.IsInt) x = "(1.0*" + x + ")";
            return ("(" + x + op + y + ")", t);
        }

        public string Compare((string sql, TType t) a, (string sql, TType t) b, string op)
        {
            string x = a.sql, y = b.sql;
            if (a.t.IsDate && b.t.IsString) y = Cv(y, b.t, TType.DateTime);
            else if (b.t.IsDate && a.t.IsString) x = Cv(x, a.t, TType.DateTime);
            else if (a.t.IsNumeric && b.t.IsString && !ReferenceEquals(a.t, TNull)) y = Cv(y, b.t, a.t.IsInt ? TType.BigInt : TType.Float);
            else if (b.t.IsNumeric && a.t.IsString && !ReferenceEquals(b.t, TNull)) x = Cv(x, a.t, b.t.IsInt ? TType.BigInt : TType.Float);
            else if (a.t.IsString && b.t.IsString) return x + " " + op + " " + y + " COLLATE NOCASE";
            return x + " " + op + " " + y;
        }

        public string B(BooleanExpression b, Scope s)
        {
            switch (b)
            {
                case BooleanParenthesisExpression p: return "(" + B(p.Expression, s) + ")";
                case BooleanNotExpression n: return "NOT (" + B(n.Expression, s) + ")";
                case BooleanBinaryExpression bb: return B(bb.FirstExpression, s) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + B(bb.SecondExpression, s);
                case BooleanIsNullExpression isn: return E(isn.Expression, s).sql + (isn.IsNot ? " IS NOT NULL" : " IS NULL");
                case BooleanComparisonExpression c:
                    {
                        string op;
                        switch (c.ComparisonType)
                        {
                            case BooleanComparisonType.Equals: op = "="; break; case BooleanComparisonType.GreaterThan: op = ">"; break;
                            case BooleanComparisonType.LessThan: op = "<"; break; case BooleanComparisonType.GreaterThanOrEqualTo: op = ">="; break;
                            case BooleanComparisonType.LessThanOrEqualTo: op = "<="; break; case BooleanComparisonType.NotLessThan: op = ">="; break;
                            case BooleanComparisonType.NotGreaterThan: op = "<="; break; default: op = "<>"; break;
                        }
                        var a = E(c.FirstExpression, s); var d = E(c.SecondExpression, s);
                        if (a.sql == "NULL" || d.sql == "NULL") return "NULL";
                        return "(" + Compare(a, d, op) + ")";
                    }
                case BooleanTernaryExpression t:
                    {
                        var a = E(t.FirstExpression, s); var lo = E(t.SecondExpression, s); var hi = E(t.ThirdExpression, s);
                        string r = "(" + Compare(a, lo, ">=") + " AND " + Compare(a, hi, "<=") + ")";
                        return t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "NOT " + r : r;
                    }
                case LikePredicate l:
                    {
                        var a = E(l.FirstExpression, s); var p = E(l.SecondExpression, s);
                        string r;
                        if (l.SecondExpression is StringLiteral sl && !sl.Value.Contains("[")) r = a.sql + " LIKE " + p.sql;
                        else if (l.SecondExpression is StringLiteral) r = "__like(" + a.sql + "," + p.sql + ")";
                        else r = "(CASE WHEN instr(" + p.sql + ",'[')>0 THEN __like(" + a.sql + "," + p.sql + ") ELSE " + a.sql + " LIKE " + p.sql + " END)";
                        if (l.EscapeExpression != null) r = a.sql + " LIKE " + p.sql + " ESCAPE " + E(l.EscapeExpression, s).sql;
                        return l.NotDefined ? "NOT (" + r + ")" : "(" + r + ")";
                    }
                case InPredicate ip:
                    {
                        var a = E(ip.Expression, s);
                        string lhs = a.sql + (a.t.IsString ? " COLLATE NOCASE" : "");
                        string r;
                        if (ip.Subquery != null) r = lhs + " IN (" + Query(ip.Subquery.QueryExpression, s, null).Sql + ")";
                        else
                        {
                            var vals = ip.Values.Select(v => E(v, s)).Select(v => a.t.IsDate && v.t.IsString ? Cv(v.sql, v.t, TType.DateTime) : a.t.IsNumeric && v.t.IsString ? Cv(v.sql, v.t, TType.Float) : v.sql);
                            r = lhs + " IN (" + string.Join(",", vals) + ")";
                        }
                        return ip.NotDefined ? "(NOT " + r + ")" : "(" + r + ")";
                    }
                case ExistsPredicate ex: return "EXISTS (" + Query(ex.Subquery.QueryExpression, s, null).Sql + ")";
                case SubqueryComparisonPredicate sq:
                    {
                        var a = E(sq.Expression, s); var q = Query(sq.Subquery.QueryExpression, s, null);
                        string op = sq.ComparisonType == BooleanComparisonType.Equals ? "=" : sq.ComparisonType == BooleanComparisonType.GreaterThan ? ">" : sq.ComparisonType == BooleanComparisonType.LessThan ? "<" : sq.ComparisonType == BooleanComparisonType.GreaterThanOrEqualTo ? ">=" : sq.ComparisonType == BooleanComparisonType.LessThanOrEqualTo ? "<=" : "<>";
                        string inner = "SELECT 1 FROM (" + q.Sql + ") AS __sq WHERE ";
                        string col = "__sq." + Q(q.Cols[0].Name == "" ? "c0" : q.Cols[0].Name);
                        if (sq.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.All)
                            return "NOT EXISTS (" + inner + "NOT (" + a.sql + " " + op + " " + col + "))";
                        return "EXISTS (" + inner + a.sql + " " + op + " " + col + ")";
                    }
            }
            throw NotSupported(b);
        }

        (string, TType) Function(FunctionCall f, Scope s)
        {
            string name = f.FunctionName.Value.ToUpperInvariant();
            var ps = f.Parameters;
            List<(string sql, TType t)> A() => ps.Select(p => E(p, s)).ToList();
            string J(List<(string sql, TType t)> l) => string.Join(",", l.Select(x => x.sql));
            string DatePart(int i) => ps[i] is StringLiteral || ps[i] is VariableReference ? E(ps[i], s).sql : Lit(Text(ps[i]).Trim());
            switch (name)
            {
                case "COUNT": case "COUNT_BIG":
                    {
                        var t = name == "COUNT" ? TType.Int : TType.BigInt;
                        if (ps.Count == 1 && ps[0] is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Wildcard) return ("count(*)", t);
                        var a = E(ps[0], s); return ("count(" + (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + a.sql + ")", t);
                    }
                case "SUM": case "AVG": case "MIN": case "MAX":
                    {
                        var a = E(ps[0], s); string d = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
                        // This stub rejects windowed SUM, AVG, MIN and MAX with error 102, while
                        // SQL Server accepts them with an OVER clause.
                        if (f.OverClause != null) throw NotSupported(f);
                        var t = a.t; if (ReferenceEquals(t, TNull)) t = TType.Int;
                        if (name == "MIN" || name == "MAX") return ((name == "MIN" ? "min(" : "max(") + d + a.sql + ")", t);
                        string x = a.t.IsString ? Cv(a.sql, a.t, TType.Float) : a.sql;
                        if (t.IsString) t = TType.Float;
                        if (name == "SUM")
                        {
                            if (t.IsInt) t = t.T == SqlType.BigInt ? TType.BigInt : TType.Int; else if (t.T == SqlType.Decimal) t = TType.Dec(38, t.S); else if (t.T == SqlType.Real) t = TType.Float;
                            return ("sum(" + d + x + ")", t);
                        }
                        if (t.IsInt) return ("CAST(avg(" + d + x + ") AS INTEGER)", t.T == SqlType.BigInt ? TType.BigInt : TType.Int);
                        if (t.T == SqlType.Decimal) t = TType.Dec(38, Math.Max(6, (int)t.S)); else if (t.T == SqlType.Real) t = TType.Float;
                        return ("avg(" + d + x + ")", t);
                    }
                case "ISNULL": { var a = A(); return ("ifnull(" + J(a) + ")", ReferenceEquals(a[0].t, TNull) ? a[1].t : a[0].t); }
                // SYSDATETIME is typed datetime in this stub, while SQL Server returns
                // datetime2(7), which has finer precision.
                case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": return ("__now()", TType.DateTime);
                case "NEWID": return ("__newid()", new TType(SqlType.UniqueIdentifier, 16));
                case "DATEADD": { var n = E(ps[1], s); var d = E(ps[2], s); return ("__dateadd(" + DatePart(0) + "," + n.sql + "," + d.sql + ")", d.t.IsDate ? d.t : TType.DateTime); }
                case "DATEDIFF": { var a = E(ps[1], s); var b = E(ps[2], s); return ("__datediff(" + DatePart(0) + "," + a.sql + "," + b.sql + ")", TType.Int); }
                case "DATEPART": return ("__datepart(" + DatePart(0) + "," + E(ps[1], s).sql + ")", TType.Int);
                case "DATENAME": return ("__datename(" + DatePart(0) + "," + E(ps[1], s).sql + ")", TType.NVarChar(30));
                case "YEAR": case "MONTH": case "DAY": return ("__datepart('" + name.ToLowerInvariant() + "'," + E(ps[0], s).sql + ")", TType.Int);
                case "SUBSTRING": { var a = A(); return ("__substr(" + J(a) + ")", StrOf(a[0].t)); }
                // DATALENGTH uses SQLite length(), which counts characters for text, so for an
                // nvarchar value it gives half the byte count that SQL Server returns.
                case "LEN": case "DATALENGTH": return ((name == "LEN" ? "__len(" : "length(") + E(ps[0], s).sql + ")", TType.Int);
                case "LTRIM": { var a = E(ps[0], s); return ("ltrim(" + a.sql + ",' ')", StrOf(a.t)); }
                case "RTRIM": { var a = E(ps[0], s); return ("rtrim(" + a.sql + ",' ')", StrOf(a.t)); }
                case "TRIM": { var a = E(ps[0], s); return ("trim(" + a.sql + ",' ')", StrOf(a.t)); }
                case "UPPER": case "LOWER": { var a = E(ps[0], s); return (name.ToLowerInvariant() + "(" + a.sql + ")", StrOf(a.t)); }
                case "REPLACE": { var a = A(); return ("__replace(" + J(a) + ")", new TType(a[0].t.IsUnicode ? SqlType.NVarChar : SqlType.VarChar, 8000)); }
                case "CHARINDEX": { var a = A(); return ("__charindex(" + a[0].sql + "," + a[1].sql + "," + (a.Count > 2 ? a[2].sql : "NULL") + ")", TType.Int); }
                case "PATINDEX": { var a = A(); return ("__patindex(" + J(a) + ")", TType.Int); }
                case "SPACE": return ("__space(" + E(ps[0], s).sql + ")", TType.VarChar(8000));
                case "REPLICATE": { var a = A(); return ("__replicate(" + J(a) + ")", TType.VarChar(8000)); }
                case "STR": { var a = A(); return ("__str(" + a[0].sql + "," + (a.Count > 1 ? a[1].sql : "NULL") + "," + (a.Count > 2 ? a[2].sql : "NULL") + ")", TType.VarChar(a.Count > 1 && ps[1] is IntegerLiteral il ? int.Parse(il.Value) : 10)); }
                case "ROUND": { var a = A(); return ("__round(" + a[0].sql + "," + a[1].sql + "," + (a.Count > 2 ? a[2].sql : "NULL") + ")", a[0].t.IsInt ? a[0].t : a[0].t.IsExact || a[0].t.T == SqlType.Float ? a[0].t : TType.Float); }
                case "ABS": { var a = E(ps[0], s); return ("abs(" + a.sql + ")", a.t); }
                case "CEILING": case "FLOOR": { var a = E(ps[0], s); return ("__" + name.ToLowerInvariant() + "(" + a.sql + ")", a.t.T == SqlType.Decimal ? TType.Dec(a.t.P, 0) : a.t); }
                case "POWER": { var a = A(); return ("pow(" + J(a) + ")", TType.Float); }
                case "SQRT": return ("sqrt(" + E(ps[0], s).sql + ")", TType.Float);
                case "SIGN": { var a = E(ps[0], s); return ("sign(" + a.sql + ")", a.t); }
                case "ISNUMERIC": return ("__isnumeric(" + E(ps[0], s).sql + ")", TType.Int);
                case "ISDATE": return ("__isdate(" + E(ps[0], s).sql + ")", TType.Int);
                case "ASCII": case "UNICODE": return ("unicode(" + E(ps[0], s).sql + ")", TType.Int);
                // NCHAR is typed varchar(1) in this stub, while SQL Server returns nchar(1) for
                // NCHAR.
                case "CHAR": case "NCHAR": return ("char(" + E(ps[0], s).sql + ")", TType.VarChar(1));
                case "REVERSE": { var a = E(ps[0], s); return ("__reverse(" + a.sql + ")", StrOf(a.t)); }
                case "OBJECT_ID":
                    {
                        var a = A();
                        string typeCond = a.Count > 1 ? " AND (o.xtype=rtrim(" + a[1].sql + ") COLLATE NOCASE)" : "";
                        return ("(SELECT o.id FROM __objs o WHERE o.name=__objname(" + a[0].sql + ") COLLATE NOCASE" + typeCond + ")", TType.Int);
                    }
                case "OBJECTPROPERTY":
                    {
                        var id = E(ps[0], s); var p = ps[1] is StringLiteral sl ? sl.Value.ToLowerInvariant() : "";
                        // Only a string-literal property name is read, and any other property
                        // gives 0 in this stub, while SQL Server gives NULL for a property name it
                        // does not recognise.
                        string cond = p == "isprocedure" ? "o.xtype='P'" : p == "isusertable" || p == "istable" ? "o.xtype='U'" : p == "isview" ? "o.xtype='V'" : "0";
                        return ("(SELECT CASE WHEN " + cond + " THEN 1 ELSE 0 END FROM __objs o WHERE o.id=" + id.sql + ")", TType.Int);
                    }
                case "OBJECT_NAME": return ("(SELECT o.name FROM __objs o WHERE o.id=" + E(ps[0], s).sql + ")", TType.NVarChar(128));
                case "DB_NAME": return (Lit(ctx.DatabaseName), TType.NVarChar(128));
                // DB_ID gives 1 for every database in this stub and ignores its argument, while
                // SQL Server gives each database its own ID and uses 1 only for master.
                case "DB_ID": return ("1", TType.SmallInt);
                case "USER_NAME": case "CURRENT_USER": return ("'dbo'", TType.NVarChar(128));
                // The login name is fixed as 'sa' in this stub and any argument is ignored, while
                // SQL Server gives the name of the actual login.
                case "SUSER_SNAME": case "SUSER_NAME": case "SYSTEM_USER": return ("'sa'", TType.NVarChar(128));
                // HOST_NAME is fixed as 'localhost' in this stub, while SQL Server gives the
                // workstation name that the client sent.
                case "HOST_NAME": return ("'localhost'", TType.NVarChar(128));
                // SCOPE_IDENTITY reads the same value as @@IDENTITY in this stub, while in SQL
                // Server it leaves out identity values generated in other scopes, such as
                // triggers, so the two can differ.
                case "SCOPE_IDENTITY": UsedVars.Add("@@identity"); return (PName("@@identity"), TType.Dec(38, 0));
                case "IDENT_CURRENT": return ("(SELECT o.identcur FROM __objs o WHERE o.name=__objname(" + E(ps[0], s).sql + ") COLLATE NOCASE)", TType.Dec(38, 0));
                // COL_LENGTH always gives NULL in this stub and ignores both arguments, while SQL
                // Server gives the column's defined length in bytes and gives NULL only when the
                // column or table does not exist.
                case "COL_LENGTH": return ("NULL", TType.SmallInt);
            }
            throw new TsqlException(195, "'" + f.FunctionName.Value + "' is not a recognized built-in function name.", 15);
        }

        // ---------------------------------------------------------------- queries
        Source TableSource(SchemaObjectName n, Identifier alias)
        {
            var name = n.BaseIdentifier.Value; var schema = n.SchemaIdentifier?.Value;
            var meta = ctx.Table(schema != null && !schema.Equals("dbo", StringComparison.OrdinalIgnoreCase) ? schema + "." + name : name);
            if (meta == null && Lenient) return new Source { Alias = alias?.Value ?? name, Table = name, Cols = new List<Col>(), Any = true };
            if (meta == null) throw new TsqlException(208, "Invalid object name '" + (schema != null ? schema + "." : "") + name + "'.");
            var a = alias?.Value ?? meta.Name;
            return new Source { Alias = a, Table = meta.Name, Cols = meta.Cols.Select(c => new Col { Name = c.Name, Type = c.Type }).ToList(), };
        }

        string From(TableReference t, Scope s)
        {
            switch (t)
            {
                case NamedTableReference nt:
                    {
                        var src = TableSource(nt.SchemaObject, nt.Alias); s.Sources.Add(src);
                        return SqlTable(src.Table) + " AS " + Q(src.Alias);
                    }
                case QualifiedJoin qj:
                    {
                        var a = From(qj.FirstTableReference, s); var b = From(qj.SecondTableReference, s);
                        string j = qj.QualifiedJoinType == QualifiedJoinType.LeftOuter ? " LEFT JOIN " : qj.QualifiedJoinType == QualifiedJoinType.RightOuter ? " RIGHT JOIN " : qj.QualifiedJoinType == QualifiedJoinType.FullOuter ? " FULL JOIN " : " JOIN ";
                        return a + j + b + " ON " + B(qj.SearchCondition, s);
                    }
                case UnqualifiedJoin uj:
                    {
                        if (uj.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin) throw NotSupported(uj);
                        return From(uj.FirstTableReference, s) + " CROSS JOIN " + From(uj.SecondTableReference, s);
                    }
                case JoinParenthesisTableReference jp: return "(" + From(jp.Join, s) + ")";
                case QueryDerivedTable qd:
                    {
                        var q = Query(qd.QueryExpression, s.Parent, null);
                        var alias = qd.Alias?.Value ?? "__d";
                        s.Sources.Add(new Source { Alias = alias, Cols = q.Cols.Select((c, i) => new Col { Name = c.Name == "" ? "c" + i : c.Name, Type = c.Type }).ToList() });
                        return "(" + q.Sql + ") AS " + Q(alias);
                    }
            }
            throw NotSupported(t);
        }

        public string SqlTable(string metaName) => ctx.Table(metaName)?.SqlName ?? Q(metaName);
        TableMeta Meta(string name) => ctx.Table(name) ?? (Lenient ? new TableMeta { Name = name, SqlName = Q(name), AnyCols = true } : throw new TsqlException(208, "Invalid object name '" + name + "'."));
        public bool AnyUnknown(Scope s) => s.Sources.Any(x => x.Any);

        /// <summary>Translates a query. forceNames renames the output columns (c0..cn) for wrapping.</summary>
        public QueryOut Query(QueryExpression q, Scope outer, string[] forceNames, bool allowAssign = false, string extraOrder = null)
        {
            switch (q)
            {
                case QuerySpecification qs: return Spec(qs, outer, forceNames, allowAssign);
                case QueryParenthesisExpression qp: return Query(qp.QueryExpression, outer, forceNames);
                case BinaryQueryExpression bq:
                    {
                        var a = Query(bq.FirstQueryExpression, outer, forceNames); var b = Query(bq.SecondQueryExpression, outer, null);
                        string op = bq.BinaryQueryExpressionType == BinaryQueryExpressionType.Union ? (bq.All ? " UNION ALL " : " UNION ") : bq.BinaryQueryExpressionType == BinaryQueryExpressionType.Except ? " EXCEPT " : " INTERSECT ";
                        if (a.Cols.Count != b.Cols.Count) throw new TsqlException(205, "All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.");
                        var cols = a.Cols.Select((c, i) => new Col { Name = c.Name, Type = Unify(c.Type, b.Cols[i].Type) }).ToList();
                        string sql = Member(a.Sql, bq.FirstQueryExpression) + op + Member(b.Sql, bq.SecondQueryExpression);
                        if (bq.OrderByClause != null)
                        {
                            var sc = new Scope { Parent = null, Select = cols };
                            sql += " ORDER BY " + string.Join(",", bq.OrderByClause.OrderByElements.Select(o =>
                            {
                                if (o.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null)
                                {
                                    int idx = cols.FindIndex(c => c.Name.Equals(cr.MultiPartIdentifier.Identifiers.Last().Value, StringComparison.OrdinalIgnoreCase));
                                    if (idx < 0) throw new TsqlException(104, "ORDER BY items must appear in the select list if the statement contains a UNION, INTERSECT or EXCEPT operator.");
                                    return (idx + 1) + (cols[idx].Type.IsString ? " COLLATE NOCASE" : "") + (o.SortOrder == SortOrder.Descending ? " DESC" : "");
                                }
                                return OrderItem(o, sc, cols);
                            }));
                        }
                        return new QueryOut { Sql = sql, Cols = cols };
                    }
            }
            throw NotSupported(q);
        }
        static string Member(string sql, QueryExpression q)
        {
            bool needs = q is QueryParenthesisExpression || (q is QuerySpecification qs && (qs.OrderByClause != null || qs.TopRowFilter != null));
            return needs ? "SELECT * FROM (" + sql + ")" : sql;
        }

        string OrderItem(ExpressionWithSortOrder o, Scope s, List<Col> cols)
        {
            string dir = o.SortOrder == SortOrder.Descending ? " DESC" : "";
            if (o.Expression is IntegerLiteral il) return il.Value + dir;
            if (o.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier.Identifiers.Count == 1)
            {
                var n = cr.MultiPartIdentifier.Identifiers[0].Value;
                int idx = cols.FindIndex(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase));
                if (idx >= 0 && (s.Sources.Count == 0 || cols[idx].Sql == null || !IsSourceColumn(s, n))) return (idx + 1) + (cols[idx].Type.IsString ? " COLLATE NOCASE" : "") + dir;
            }
            if (o.Expression is StringLiteral sl2)
            {
                int idx = cols.FindIndex(c => c.Name.Equals(sl2.Value, StringComparison.OrdinalIgnoreCase));
                if (idx >= 0) return (idx + 1) + dir;
            }
            var e = E(o.Expression, s);
            return e.sql + (e.t.IsString ? " COLLATE NOCASE" : "") + dir;
        }
        static bool IsSourceColumn(Scope s, string n) => s.Sources.Any(src => src.Cols.Any(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase)));

        QueryOut Spec(QuerySpecification qs, Scope outer, string[] forceNames, bool allowAssign)
        {
            var s = new Scope { Parent = outer };
            var sb = new StringBuilder("SELECT ");
            if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
            string from = null;
            if (qs.FromClause != null) from = string.Join(", ", qs.FromClause.TableReferences.Select(t => From(t, s)));
            var cols = new List<Col>(); var outq = new QueryOut();
            foreach (var el in qs.SelectElements)
            {
                switch (el)
                {
                    case SelectStarExpression st:
                        {
                            string q = st.Qualifier?.Identifiers.Last().Value;
                            var srcs = s.Sources.Where(x => q == null || x.Alias.Equals(q, StringComparison.OrdinalIgnoreCase)).ToList();
                            if (srcs.Count == 0) throw new TsqlException(q == null ? 263 : 4104, q == null ? "Must specify table to select from." : "The multi-part identifier \"" + q + "\" could not be bound.");
                            foreach (var src in srcs) foreach (var c in src.Cols) cols.Add(new Col { Name = c.Name, Type = c.Type, Sql = Q(src.Alias) + "." + Q(c.Name) });
                            break;
                        }
                    case SelectScalarExpression se:
                        {
                            var e = E(se.Expression, s);
                            string name = se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr ? cr.MultiPartIdentifier.Identifiers.Last().Value : "");
                            cols.Add(new Col { Name = name, Type = e.t, Sql = e.sql, IsNull = ReferenceEquals(e.t, TNull) });
                            break;
                        }
                    case SelectSetVariable sv:
                        {
                            if (!allowAssign) throw new TsqlException(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.", 15);
                            var v = ctx.Variable(sv.Variable.Name) ?? throw new TsqlException(137, "Must declare the scalar variable \"" + sv.Variable.Name + "\".", 15, 2);
                            var e = E(sv.Expression, s);
                            if (sv.AssignmentKind != AssignmentKind.Equals)
                            {
                                UsedVars.Add(v.Name);
                                string op = sv.AssignmentKind == AssignmentKind.AddEquals ? (v.Type.IsString ? "||" : "+") : sv.AssignmentKind == AssignmentKind.SubtractEquals ? "-" : sv.AssignmentKind == AssignmentKind.MultiplyEquals ? "*" : "/";
                                e = ("(" + PName(v.Name) + op + e.sql + ")", v.Type);
                            }
                            outq.Assign.Add((v, cols.Count));
                            cols.Add(new Col { Name = "", Type = e.t, Sql = e.sql });
                            break;
                        }
                    default: throw NotSupported(el);
                }
            }
            for (int i = 0; i < cols.Count; i++)
            {
                string alias = forceNames != null ? "c" + i : cols[i].Name == "" ? "__c" + i : cols[i].Name;
                if (i > 0) sb.Append(", ");
                sb.Append(cols[i].Sql).Append(" AS ").Append(Q(alias));
            }
            if (from != null) sb.Append(" FROM ").Append(from);
            if (qs.WhereClause != null) sb.Append(" WHERE ").Append(B(qs.WhereClause.SearchCondition, s));
            if (qs.GroupByClause != null)
                sb.Append(" GROUP BY ").Append(string.Join(",", qs.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg ? GroupItem(eg.Expression, s) : throw NotSupported(g))));
            if (qs.HavingClause != null) sb.Append(" HAVING ").Append(B(qs.HavingClause.SearchCondition, s));
            if (qs.OrderByClause != null)
            {
                s.Select = cols;
                sb.Append(" ORDER BY ").Append(string.Join(",", qs.OrderByClause.OrderByElements.Select(o => OrderItem(o, s, cols))));
            }
            if (qs.TopRowFilter != null)
            {
                var te = E(qs.TopRowFilter.Expression, s);
                if (qs.TopRowFilter.Percent)
                {
                    string cnt = "(SELECT count(*) FROM (" + sb.ToString() + "))";
                    sb.Append(" LIMIT CAST(ceil(" + cnt + "*(" + te.sql + ")/100.0) AS INTEGER)");
                }
                else sb.Append(" LIMIT ").Append(te.sql);
            }
            outq.Sql = sb.ToString(); outq.Cols = cols;
            return outq;
        }
        string GroupItem(ScalarExpression e, Scope s) { var r = E(e, s); return r.sql + (r.t.IsString ? " COLLATE NOCASE" : ""); }

        // ---------------------------------------------------------------- DML
        public string Where(WhereClause w, Scope s) => w == null ? "" : " WHERE " + B(w.SearchCondition, s);

        public Scope NewScope(Scope parent = null) => new Scope { Parent = parent };

        public string Insert(InsertSpecification ins, TableMeta t, bool identityInsert, out List<ColMeta> targetCols)
        {
            List<ColMeta> cols;
            if (ins.Columns != null && ins.Columns.Count > 0)
                cols = ins.Columns.Select(c => { var n = c.MultiPartIdentifier.Identifiers.Last().Value; return t.Col(n) ?? throw new TsqlException(207, "Invalid column name '" + n + "'."); }).ToList();
            else cols = t.Cols.Where(c => !c.Ident || identityInsert).ToList();
            targetCols = cols;
            if (!identityInsert && cols.Any(c => c.Ident))
                throw new TsqlException(544, "Cannot insert explicit value for identity column in table '" + t.Name + "' when IDENTITY_INSERT is set to OFF.");
            var defaults = t.Cols.Where(c => !cols.Contains(c) && c.Default != null).ToList();
            var allCols = cols.Concat(defaults).ToList();
            var sb = new StringBuilder("INSERT INTO " + t.SqlName);
            var defSql = defaults.Select(d => Coerce(DefaultSql(d), DefaultType(d), d.Type)).ToList();
            if (allCols.Count > 0) sb.Append(" (" + string.Join(",", allCols.Select(c => Q(c.Name))) + ")");
            switch (ins.InsertSource)
            {
                case ValuesInsertSource vs:
                    if (vs.IsDefaultValues) { if (defaults.Count == 0) return "INSERT INTO " + t.SqlName + " DEFAULT VALUES"; sb.Append(" VALUES (" + string.Join(",", defSql) + ")"); break; }
                    sb.Append(" VALUES ");
                    bool first = true;
                    foreach (var row in vs.RowValues)
                    {
                        if (row.ColumnValues.Count != cols.Count)
                            throw new TsqlException(row.ColumnValues.Count > cols.Count ? 110 : 109, row.ColumnValues.Count > cols.Count ? "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement." : "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                        var vals = new List<string>();
                        for (int i = 0; i < cols.Count; i++)
                        {
                            if (row.ColumnValues[i] is DefaultLiteral) { vals.Add(cols[i].Default != null ? Coerce(DefaultSql(cols[i]), DefaultType(cols[i]), cols[i].Type) : "NULL"); continue; }
                            var e = E(row.ColumnValues[i], NewScope()); vals.Add(Coerce(e.sql, e.t, cols[i].Type));
                        }
                        vals.AddRange(defSql);
                        if (!first) sb.Append(", "); first = false;
                        sb.Append("(" + string.Join(",", vals) + ")");
                    }
                    break;
                case SelectInsertSource ss:
                    {
                        var q = Query(ss.Select, null, new string[0]);
                        if (q.Cols.Count != cols.Count) throw new TsqlException(120, "The select list for the INSERT statement contains " + (q.Cols.Count < cols.Count ? "fewer" : "more") + " items than the insert list. The number of SELECT values must match the number of INSERT columns.");
                        sb.Append(" SELECT " + string.Join(",", q.Cols.Select((c, i) => Coerce(Q("c" + i), c.Type, cols[i].Type)).Concat(defSql)) + " FROM (" + q.Sql + ") WHERE 1");
                        break;
                    }
                default: throw NotSupported(ins.InsertSource);
            }
            return sb.ToString();
        }

        (string sql, TType t) DefaultExpr(ColMeta c)
        {
            var parser = new TSql160Parser(true);
            var e = parser.ParseExpression(new System.IO.StringReader(c.Default), out var errs);
            if (errs.Count > 0 || e == null) return ("NULL", TNull);
            return E(e, NewScope());
        }
        string DefaultSql(ColMeta c) => DefaultExpr(c).sql;
        TType DefaultType(ColMeta c) => DefaultExpr(c).t;

        public string Update(UpdateSpecification u, out TableMeta target)
        {
            var tn = (u.Target as NamedTableReference) ?? throw NotSupported(u.Target);
            var s = new Scope();
            string targetName = tn.SchemaObject.BaseIdentifier.Value;
            TableMeta meta;
            string from = null, alias;
            if (u.FromClause != null)
            {
                from = string.Join(", ", u.FromClause.TableReferences.Select(t => From(t, s)));
                var src = s.Sources.FirstOrDefault(x => x.Alias.Equals(targetName, StringComparison.OrdinalIgnoreCase)) ?? s.Sources.FirstOrDefault(x => x.Table != null && x.Table.Equals(targetName, StringComparison.OrdinalIgnoreCase));
                if (src == null) { var ts = TableSource(tn.SchemaObject, null); s.Sources.Add(ts); from = SqlTable(ts.Table) + " AS " + Q(ts.Alias) + ", " + from; src = ts; }
                meta = Meta(src.Table); alias = src.Alias;
            }
            else { var ts = TableSource(tn.SchemaObject, tn.Alias); s.Sources.Add(ts); meta = Meta(ts.Table); alias = ts.Alias; }
            target = meta;
            var sets = new List<(ColMeta c, string sql)>();
            foreach (var sc in u.SetClauses)
            {
                if (!(sc is AssignmentSetClause a) || a.Column == null) throw NotSupported(sc);
                var cn = a.Column.MultiPartIdentifier.Identifiers.Last().Value;
                var cm = meta.Col(cn) ?? throw new TsqlException(207, "Invalid column name '" + cn + "'.");
                if (cm.Ident) throw new TsqlException(8102, "Cannot update identity column '" + cm.Name + "'.");
                (string sql, TType t) e = a.NewValue is DefaultLiteral ? (cm.Default != null ? DefaultExpr(cm) : ("NULL", TNull)) : E(a.NewValue, s);
                if (a.AssignmentKind != AssignmentKind.Equals)
                {
                    var cur = (Q(alias) + "." + Q(cm.Name), cm.Type);
                    string op = a.AssignmentKind == AssignmentKind.AddEquals ? (cm.Type.IsString ? "||" : "+") : a.AssignmentKind == AssignmentKind.SubtractEquals ? "-" : a.AssignmentKind == AssignmentKind.MultiplyEquals ? "*" : "/";
                    e = ("(" + cur.Item1 + op + e.sql + ")", cm.Type);
                }
                sets.Add((cm, Coerce(e.sql, e.t, cm.Type)));
            }
            string where = Where(u.WhereClause, s);
            if (from == null)
                return "UPDATE " + meta.SqlName + " AS " + Q(alias) + " SET " + string.Join(", ", sets.Select(x => Q(x.c.Name) + " = " + x.sql)) + where;
            var inner = "SELECT " + Q(alias) + ".rowid AS __rid" + string.Concat(sets.Select((x, i) => ", " + x.sql + " AS __v" + i)) + " FROM " + from + where;
            return "UPDATE " + meta.SqlName + " AS __u SET " + string.Join(", ", sets.Select((x, i) => Q(x.c.Name) + " = __s.__v" + i)) + " FROM (" + inner + ") AS __s WHERE __u.rowid = __s.__rid";
        }

        public string Delete(DeleteSpecification d, out TableMeta target)
        {
            var tn = (d.Target as NamedTableReference) ?? throw NotSupported(d.Target);
            var s = new Scope();
            string targetName = tn.SchemaObject.BaseIdentifier.Value;
            if (d.FromClause != null)
            {
                var from = string.Join(", ", d.FromClause.TableReferences.Select(t => From(t, s)));
                var src = s.Sources.FirstOrDefault(x => x.Alias.Equals(targetName, StringComparison.OrdinalIgnoreCase)) ?? s.Sources.FirstOrDefault(x => x.Table != null && x.Table.Equals(targetName, StringComparison.OrdinalIgnoreCase));
                if (src == null) { var ts = TableSource(tn.SchemaObject, null); s.Sources.Add(ts); from = SqlTable(ts.Table) + " AS " + Q(ts.Alias) + ", " + from; src = ts; }
                target = Meta(src.Table);
                return "DELETE FROM " + target.SqlName + " WHERE rowid IN (SELECT " + Q(src.Alias) + ".rowid FROM " + from + Where(d.WhereClause, s) + ")";
            }
            var ts2 = TableSource(tn.SchemaObject, tn.Alias); s.Sources.Add(ts2); target = Meta(ts2.Table);
            return "DELETE FROM " + target.SqlName + " AS " + Q(ts2.Alias) + Where(d.WhereClause, s);
        }
    }
}
