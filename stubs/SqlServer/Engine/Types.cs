// Part of the SQL Server stand-in: T-SQL types, value conversions and the built-in functions registered on SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    /// <summary>A T-SQL type with its length, precision and scale.</summary>
    public sealed class TType
    {
        public SqlType T; public int Len; public byte P; public byte S;
        public TType() { }
        public TType(SqlType t, int len = 0, int p = 0, int s = 0) { T = t; Len = len; P = (byte)p; S = (byte)s; }
        public static readonly TType Int = new TType(SqlType.Int, 4, 10), BigInt = new TType(SqlType.BigInt, 8, 19), Bit = new TType(SqlType.Bit, 1),
            Float = new TType(SqlType.Float, 8, 53), DateTime = new TType(SqlType.DateTime, 8), SmallInt = new TType(SqlType.SmallInt, 2, 5);
        public static TType VarChar(int n) => new TType(SqlType.VarChar, n);
        public static TType NVarChar(int n) => new TType(SqlType.NVarChar, n);
        public static TType Dec(int p, int s) { if (p > 38) { int d = p - 38; s = Math.Max(s - d, Math.Min(s, 6)); p = 38; } return new TType(SqlType.Decimal, 17, p, s); }
        public bool IsString => T == SqlType.Char || T == SqlType.VarChar || T == SqlType.NChar || T == SqlType.NVarChar || T == SqlType.Text || T == SqlType.NText;
        public bool IsUnicode => T == SqlType.NChar || T == SqlType.NVarChar || T == SqlType.NText;
        public bool IsDate => T == SqlType.DateTime || T == SqlType.SmallDateTime || T == SqlType.Date;
        public bool IsInt => T == SqlType.Int || T == SqlType.SmallInt || T == SqlType.TinyInt || T == SqlType.BigInt || T == SqlType.Bit;
        public bool IsExact => T == SqlType.Decimal || T == SqlType.Money;
        public bool IsNumeric => IsInt || IsExact || T == SqlType.Float || T == SqlType.Real;
        public bool IsBinary => T == SqlType.VarBinary || T == SqlType.Image;
        /// <summary>SQL Server's data type precedence (higher wins).</summary>
        public int Prec
        {
            get
            {
                switch (T)
                {
                    case SqlType.DateTime: return 22; case SqlType.SmallDateTime: return 21; case SqlType.Date: return 20;
                    case SqlType.Float: return 19; case SqlType.Real: return 18; case SqlType.Decimal: return 17; case SqlType.Money: return 16;
                    case SqlType.BigInt: return 15; case SqlType.Int: return 14; case SqlType.SmallInt: return 13; case SqlType.TinyInt: return 12;
                    case SqlType.Bit: return 11; case SqlType.NText: return 10; case SqlType.Text: return 9; case SqlType.Image: return 8;
                    case SqlType.UniqueIdentifier: return 7; case SqlType.NVarChar: return 6; case SqlType.NChar: return 5;
                    case SqlType.VarChar: return 4; case SqlType.Char: return 3; default: return 1;
                }
            }
        }
        /// <summary>Precision and scale seen as a decimal (for arithmetic).</summary>
        public (int p, int s) DecPS()
        {
            switch (T)
            {
                case SqlType.Decimal: return (P, S); case SqlType.Money: return (19, 4);
                case SqlType.TinyInt: return (3, 0); case SqlType.SmallInt: return (5, 0); case SqlType.Bit: return (1, 0);
                case SqlType.BigInt: return (19, 0); default: return (10, 0);
            }
        }
        public string SqliteDecl()
        {
            if (IsInt) return "INT"; if (IsNumeric) return "REAL"; if (IsBinary) return "BLOB";
            return "TEXT COLLATE NOCASE";
        }
        public ColumnInfo ToColumn(string name, bool nullable = true)
        {
            var c = new ColumnInfo { Name = name ?? "", Type = T, MaxLength = Len, Precision = P, Scale = S, Nullable = nullable };
            if (T == SqlType.Decimal && P == 0) { c.Precision = 18; }
            if (IsString && Len == 0) c.MaxLength = 1;
            return c;
        }
        public string Name()
        {
            string n = T.ToString().ToLowerInvariant();
            if (IsString && T != SqlType.Text && T != SqlType.NText || T == SqlType.VarBinary) return n + "(" + (Len < 0 ? "max" : Len.ToString()) + ")";
            if (T == SqlType.Decimal) return n + "(" + P + "," + S + ")";
            return n;
        }
        public static TType FromDataType(DataTypeReference dt)
        {
            var sd = dt as SqlDataTypeReference;
            if (sd == null)
            {
                string n = (dt.Name?.BaseIdentifier?.Value ?? "").ToLowerInvariant();
                if (n == "sysname") return NVarChar(128);
                throw new TsqlException(2715, "Column, parameter, or variable #1: Cannot find data type " + n + ".");
            }
            int a0 = -2, a1 = 0;
            if (sd.Parameters.Count > 0) a0 = sd.Parameters[0] is MaxLiteral ? -1 : int.Parse(sd.Parameters[0].Value);
            if (sd.Parameters.Count > 1) a1 = int.Parse(sd.Parameters[1].Value);
            switch (sd.SqlDataTypeOption)
            {
                case SqlDataTypeOption.Int: return Int;
                case SqlDataTypeOption.SmallInt: return SmallInt;
                case SqlDataTypeOption.TinyInt: return new TType(SqlType.TinyInt, 1, 3);
                case SqlDataTypeOption.BigInt: return BigInt;
                case SqlDataTypeOption.Bit: return Bit;
                case SqlDataTypeOption.Decimal: case SqlDataTypeOption.Numeric: return new TType(SqlType.Decimal, 17, a0 == -2 ? 18 : a0, a0 == -2 ? 0 : a1);
                case SqlDataTypeOption.Money: return new TType(SqlType.Money, 8, 19, 4);
                case SqlDataTypeOption.SmallMoney: return new TType(SqlType.Money, 4, 10, 4);
                case SqlDataTypeOption.Float: return a0 > 0 && a0 <= 24 ? new TType(SqlType.Real, 4, 24) : Float;
                case SqlDataTypeOption.Real: return new TType(SqlType.Real, 4, 24);
                // datetime2 and time both become datetime in this stub, so they keep its
                // millisecond text form. SQL Server keeps them as distinct types: time holds only
                // a time of day, and datetime2 has up to 100-nanosecond precision.
                case SqlDataTypeOption.DateTime: case SqlDataTypeOption.DateTime2: case SqlDataTypeOption.Time: return DateTime;
                case SqlDataTypeOption.SmallDateTime: return new TType(SqlType.SmallDateTime, 4);
                case SqlDataTypeOption.Date: return new TType(SqlType.Date, 3);
                case SqlDataTypeOption.Char: return new TType(SqlType.Char, a0 == -2 ? 1 : a0);
                case SqlDataTypeOption.VarChar: return new TType(SqlType.VarChar, a0 == -2 ? 1 : a0);
                case SqlDataTypeOption.NChar: return new TType(SqlType.NChar, a0 == -2 ? 1 : a0);
                case SqlDataTypeOption.NVarChar: return new TType(SqlType.NVarChar, a0 == -2 ? 1 : a0);
                case SqlDataTypeOption.Text: return new TType(SqlType.Text, int.MaxValue);
                case SqlDataTypeOption.NText: return new TType(SqlType.NText, int.MaxValue / 2);
                // binary is treated as varbinary here, with no padding. In SQL Server, binary(n)
                // is fixed-length and pads shorter values with zero bytes.
                case SqlDataTypeOption.VarBinary: case SqlDataTypeOption.Binary: return new TType(SqlType.VarBinary, a0 == -2 ? 1 : a0);
                case SqlDataTypeOption.Image: return new TType(SqlType.Image, int.MaxValue);
                case SqlDataTypeOption.UniqueIdentifier: return new TType(SqlType.UniqueIdentifier, 16);
                // sql_variant becomes nvarchar(4000) in this stub, so values lose their own type.
                // SQL Server's sql_variant keeps the base type of each value it stores.
                case SqlDataTypeOption.Sql_Variant: return NVarChar(4000);
            }
            throw new TsqlException(2715, "Column, parameter, or variable #1: Cannot find data type " + sd.SqlDataTypeOption + ".");
        }
        public static TType FromParam(Param p)
        {
            var t = new TType(p.Type, p.MaxLength, p.Precision, p.Scale);
            if (t.IsString && t.Len <= 0) t.Len = p.Value is string s && s.Length > 0 ? s.Length : 1;
            if (t.T == SqlType.Decimal && t.P == 0) { t.P = 18; }
            return t;
        }
    }

    public sealed class TsqlException : Exception
    {
        public int Number; public byte Class; public byte State;
        [ThreadStatic] public static TsqlException Last;
        public TsqlException(int number, string msg, byte cls = 16, byte state = 1) : base(msg) { Number = number; Class = cls; State = state; Last = this; }
    }

    /// <summary>Conversions between SQLite storage values (long, double, string, byte[]) and CLR values of a T-SQL type.</summary>
    public static class Conv
    {
        /// <summary>
        /// Dates are stored as text with whole milliseconds, so a value such as .001 seconds
        /// survives unchanged. SQL Server's datetime rounds to increments of .000, .003 or .007
        /// seconds.
        /// </summary>
        public const string DateFmt = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public static bool IsNull(object v) => v == null || v is DBNull;

        /// <summary>A CLR value (from a client or a variable) as SQLite stores it.</summary>
        public static object ToStore(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return DBNull.Value;
                case bool b: return b ? 1L : 0L;
                case byte x: return (long)x; case short x: return (long)x; case int x: return (long)x; case long x: return x;
                // Decimal and money values are held as double here, so they keep only about 15 to
                // 17 significant digits. SQL Server stores decimal exactly, up to 38 digits.
                case decimal x: return (double)x; case float x: return (double)x; case double x: return x;
                case DateTime d: return d.ToString(DateFmt, Inv);
                case Guid g: return g.ToString().ToUpperInvariant();
                case string s: return s; case byte[] b: return b;
            }
            return v.ToString();
        }

        /// <summary>A stored value as the CLR type of the column's T-SQL type.</summary>
        public static object ToClr(object v, TType t)
        {
            if (IsNull(v)) return DBNull.Value;
            v = Cast(ToStore(v), null, t, -1);
            if (IsNull(v)) return DBNull.Value;
            switch (t.T)
            {
                case SqlType.Int: return (int)(long)v; case SqlType.SmallInt: return (short)(long)v; case SqlType.TinyInt: return (byte)(long)v;
                case SqlType.BigInt: return (long)v; case SqlType.Bit: return (long)v != 0;
                case SqlType.Decimal: case SqlType.Money: { int sc = t.T == SqlType.Money ? 4 : t.S; var d = Math.Round((decimal)(double)v, sc, MidpointRounding.AwayFromZero); return d + new decimal(0, 0, 0, false, (byte)sc); }
                case SqlType.Float: return (double)v; case SqlType.Real: return (float)(double)v;
                case SqlType.DateTime: case SqlType.SmallDateTime: case SqlType.Date: return ParseStoredDate((string)v);
                case SqlType.VarBinary: case SqlType.Image: return v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString());
                case SqlType.UniqueIdentifier: return Guid.Parse(v.ToString());
                case SqlType.Char: case SqlType.NChar: { var s = v.ToString(); return t.Len > 0 && s.Length < t.Len ? s.PadRight(t.Len) : s; }
                default: return v is byte[] bb ? Encoding.UTF8.GetString(bb) : v.ToString();
            }
        }

        public static DateTime ParseStoredDate(string s)
        {
            if (DateTime.TryParseExact(s, new[] { DateFmt, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" }, Inv, DateTimeStyles.None, out var d)) return d;
            var r = ParseDate(s, -1, false);
            if (r == null) throw Err245(s, "datetime");
            return r.Value;
        }

        static TsqlException Err245(object v, string type) =>
            type == "datetime" ? new TsqlException(241, "Conversion failed when converting date and/or time from character string.")
            : new TsqlException(245, "Conversion failed when converting the varchar value '" + v + "' to data type " + type + ".");

        /// <summary>Parses a date string as SQL Server would (us_english: mdy unless dmy is set or a style says otherwise).</summary>
        public static DateTime? ParseDate(string s, int style, bool dmy)
        {
            s = s.Trim();
            if (s.Length == 0) return new DateTime(1900, 1, 1);
            string[] iso = { DateFmt, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyyMMdd HH:mm:ss", "yyyy/MM/dd", "yyyy.MM.dd", "yyyy-MM-dd HH:mm:ss.fffffff", "yyyy-MM-dd HH:mm:ss.ff", "yyyy-MM-dd HH:mm:ss.f" };
            if (DateTime.TryParseExact(s, iso, Inv, DateTimeStyles.AllowWhiteSpaces, out var d)) return d;
            bool dayFirst = style == 103 || style == 3 || style == 105 || style == 5 || style == 104 || style == 4 || style == 106 || style == 6 || (style <= 0 && dmy);
            var m = Regex.Match(s, @"^(\d{1,2})[/\-.](\d{1,2})[/\-.](\d{2}|\d{4})(?:\s+(\d{1,2}):(\d{2})(?::(\d{2})(?:\.(\d{1,3}))?)?\s*([AaPp][Mm])?)?$");
            if (m.Success)
            {
                int a = int.Parse(m.Groups[1].Value), b = int.Parse(m.Groups[2].Value), y = int.Parse(m.Groups[3].Value);
                if (y < 100) y += y < 50 ? 2000 : 1900;
                int day = dayFirst ? a : b, mon = dayFirst ? b : a;
                int hh = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 0, mi = m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : 0, ss = m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0;
                int ms = m.Groups[7].Success ? int.Parse(m.Groups[7].Value.PadRight(3, '0')) : 0;
                if (m.Groups[8].Success) { bool pm = char.ToUpperInvariant(m.Groups[8].Value[0]) == 'P'; if (hh == 12) hh = 0; if (pm) hh += 12; }
                try { return new DateTime(y, mon, day, hh, mi, ss, ms); } catch { return null; }
            }
            var fmts = new[] { "MMM d yyyy h:mmtt", "MMM d yyyy", "d MMM yyyy", "dd MMM yy", "MMMM d, yyyy", "dddd, MMMM d, yyyy", "dddd, d MMMM yyyy", "d MMMM yyyy", "MMM d yyyy h:mm:ss tt", "HH:mm:ss", "HH:mm" };
            if (DateTime.TryParseExact(Regex.Replace(s, @"\s+", " "), fmts, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.GetCultureInfo("en-GB"), DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            return null;
        }

        public static string FormatDate(DateTime d, int style, SqlType src)
        {
            string def = d.ToString("MMM", Inv) + " " + d.Day.ToString().PadLeft(2) + " " + d.Year + " " + (d.Hour % 12 == 0 ? 12 : d.Hour % 12).ToString().PadLeft(2) + ":" + d.ToString("mm", Inv) + (d.Hour < 12 ? "AM" : "PM");
            switch (style)
            {
                case 1: return d.ToString("MM/dd/yy", Inv); case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 2: return d.ToString("yy.MM.dd", Inv); case 102: return d.ToString("yyyy.MM.dd", Inv);
                case 3: return d.ToString("dd/MM/yy", Inv); case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 4: return d.ToString("dd.MM.yy", Inv); case 104: return d.ToString("dd.MM.yyyy", Inv);
                case 5: return d.ToString("dd-MM-yy", Inv); case 105: return d.ToString("dd-MM-yyyy", Inv);
                case 6: return d.ToString("dd MMM yy", Inv); case 106: return d.ToString("dd MMM yyyy", Inv);
                case 7: return d.ToString("MMM dd, yy", Inv); case 107: return d.ToString("MMM dd, yyyy", Inv);
                case 8: case 108: return d.ToString("HH:mm:ss", Inv);
                case 10: return d.ToString("MM-dd-yy", Inv); case 110: return d.ToString("MM-dd-yyyy", Inv);
                case 11: return d.ToString("yy/MM/dd", Inv); case 111: return d.ToString("yyyy/MM/dd", Inv);
                case 12: return d.ToString("yyMMdd", Inv); case 112: return d.ToString("yyyyMMdd", Inv);
                case 20: case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 21: case 121: case 25: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                case 126: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                case 9: case 109: return def.Substring(0, def.Length - 2) + ":" + d.ToString("ss.fff", Inv) + def.Substring(def.Length - 2);
                default: return src == SqlType.Date ? d.ToString("yyyy-MM-dd", Inv) : def;
            }
        }

        static string FormatFloat(double x)
        {
            if (x == Math.Floor(x) && Math.Abs(x) < 1e6) return ((long)x).ToString(Inv);
            string s = x.ToString("G6", Inv);
            if (s.Contains("E")) { var m = Regex.Match(s, @"^(.*)E([+-])(\d+)$"); s = m.Groups[1].Value + "e" + m.Groups[2].Value + m.Groups[3].Value.PadLeft(3, '0'); }
            return s;
        }

        static bool TryNum(string s, out double d) => double.TryParse(s.Trim(), NumberStyles.Float, Inv, out d);

        static TType Guess(object v) => v is long ? TType.BigInt : v is double ? TType.Float : v is byte[] ? new TType(SqlType.VarBinary, -1) : TType.VarChar(8000);

        /// <summary>CAST/CONVERT on stored values. src may be null (taken from the value's storage class).</summary>
        public static object Cast(object v, TType src, TType dst, int style, bool dmy = false)
        {
            if (IsNull(v)) return DBNull.Value;
            if (src == null || (src.IsString && !(v is string)) || (src.IsNumeric && v is string) || (src.IsDate && !(v is string))) src = Guess(v);
            if (dst.IsString)
            {
                string s;
                if (src.IsDate) s = FormatDate(ParseStoredDate((string)v), style, src.T);
                else if (v is double dv)
                {
                    if (src.T == SqlType.Decimal) s = dv.ToString("F" + src.S, Inv);
                    else if (src.T == SqlType.Money) s = style == 1 ? dv.ToString("#,0.00", Inv) : dv.ToString("F2", Inv);
                    else s = FormatFloat(dv);
                }
                else if (v is byte[] b) s = Encoding.UTF8.GetString(b);
                else s = Convert.ToString(v, Inv);
                if (dst.Len > 0 && s.Length > dst.Len)
                {
                    // Here a decimal or money value that is too long for the target is cut to the
                    // length, where SQL Server raises an arithmetic overflow error. The '*' result
                    // also applies here to nchar and nvarchar targets. SQL Server gives '*' only
                    // for char and varchar, and raises an error for the Unicode types.
                    if (src.IsNumeric && !src.IsExact && src.T != SqlType.Float) s = "*"; else s = s.Substring(0, dst.Len);
                }
                return s;
            }
            if (dst.IsInt)
            {
                long r;
                if (v is long l) r = l;
                else if (v is double d) r = (long)Math.Truncate(d);
                else if (v is string s)
                {
                    s = s.Trim();
                    if (s.Length == 0) r = 0;
                    else if (!long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out r))
                    {
                        if (src.IsDate || dst.T == SqlType.Bit && (s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("false", StringComparison.OrdinalIgnoreCase)))
                        { r = s.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0; }
                        else throw Err245(v, dst.T.ToString().ToLowerInvariant());
                    }
                }
                else r = 0;
                if (dst.T == SqlType.Bit) return r != 0 ? 1L : 0L;
                return r;
            }
            if (dst.IsNumeric)
            {
                double r;
                if (v is long l) r = l; else if (v is double d) r = d;
                else if (v is string s)
                {
                    if (s.Trim().Length == 0 && dst.T != SqlType.Decimal) r = 0;
                    else if (!TryNum(s.Replace(",", dst.T == SqlType.Money ? "" : ","), out r))
                        throw dst.T == SqlType.Decimal ? new TsqlException(8114, "Error converting data type varchar to numeric.") : new TsqlException(8114, "Error converting data type varchar to " + dst.T.ToString().ToLowerInvariant() + ".");
                }
                else r = 0;
                if (dst.T == SqlType.Decimal) r = Math.Round(r, dst.S, MidpointRounding.AwayFromZero);
                else if (dst.T == SqlType.Money) r = Math.Round(r, 4, MidpointRounding.AwayFromZero);
                return r;
            }
            if (dst.IsDate)
            {
                DateTime d;
                if (v is string s)
                {
                    if (src.IsDate) d = ParseStoredDate(s);
                    else { var p = ParseDate(s, style, dmy); if (p == null) throw Err245(s, "datetime"); d = p.Value; }
                }
                else if (v is long l) d = new DateTime(1900, 1, 1).AddDays(l);
                else if (v is double dd) d = new DateTime(1900, 1, 1).AddDays(dd);
                else throw Err245(v, "datetime");
                if (dst.T == SqlType.Date) d = d.Date;
                else if (dst.T == SqlType.SmallDateTime) d = new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, 0).AddMinutes(d.Second >= 30 ? 1 : 0);
                return d.ToString(DateFmt, Inv);
            }
            // A number becomes the eight bytes from BitConverter in the platform's byte order, and
            // text becomes UTF-8. SQL Server gives the big-endian bytes at the source type's own
            // size, so CAST(1 AS varbinary) is 0x00000001. It also converts nvarchar text as
            // UTF-16.
            if (dst.IsBinary) return v is byte[] ? v : v is string s2 ? Encoding.UTF8.GetBytes(s2) : BitConverter.GetBytes(Convert.ToInt64(v));
            if (dst.T == SqlType.UniqueIdentifier) return v.ToString().ToUpperInvariant();
            return v;
        }

        public static TType TypeCode(string code)
        {
            // "T,len,p,s" as emitted by the translator.
            var a = code.Split(',');
            return new TType((SqlType)int.Parse(a[0]), int.Parse(a[1]), int.Parse(a[2]), int.Parse(a[3]));
        }
        public static string Code(TType t) => (int)t.T + "," + t.Len + "," + t.P + "," + t.S;

        public static string LikeToRegex(string pat)
        {
            var sb = new StringBuilder("^");
            for (int i = 0; i < pat.Length; i++)
            {
                char c = pat[i];
                if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else if (c == '[') { int j = pat.IndexOf(']', i + 1); if (j < 0) { sb.Append("\\["); continue; } string set = pat.Substring(i + 1, j - i - 1); if (set.StartsWith("^")) set = "^" + Regex.Escape(set.Substring(1)).Replace("\\-", "-"); else set = Regex.Escape(set).Replace("\\-", "-"); sb.Append('[').Append(set).Append(']'); i = j; }
                else sb.Append(Regex.Escape(c.ToString()));
            }
            return sb.Append("$").ToString();
        }

        static string DatePartName(string p)
        {
            switch (p.ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year"; case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month"; case "dy": case "y": case "dayofyear": return "dayofyear";
                case "dd": case "d": case "day": return "day"; case "wk": case "ww": case "week": return "week";
                case "dw": case "w": case "weekday": return "weekday"; case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute"; case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
            }
            throw new TsqlException(155, "'" + p + "' is not a recognized datepart option.");
        }

        static DateTime? D(object v, bool dmy)
        {
            if (IsNull(v)) return null;
            if (v is string s) { var d = ParseDate(s, -1, dmy); if (d == null) throw Err245(s, "datetime"); return d; }
            return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));
        }

        /// <summary>Registers the T-SQL built-ins that SQLite lacks on a connection.</summary>
        public static void Register(SqliteConnection c, Func<bool> dmy)
        {
            // This collation compares by character code, ignoring case and trailing spaces. SQL
            // Server's case-insensitive collations compare linguistically, so accented letters and
            // symbols can sort differently.
            c.CreateCollation("NOCASE", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
            c.CreateFunction("__cv", (object v, string src, string dst, long style) => Cast(v, src.Length == 0 ? null : TypeCode(src), TypeCode(dst), (int)style, dmy()), true);
            c.CreateFunction("__now", () => DateTime.Now.ToString(DateFmt, Inv), false);
            c.CreateFunction("__dateadd", (string part, object n, object d) =>
            {
                var x = D(d, dmy()); if (x == null || IsNull(n)) return (object)DBNull.Value;
                double k = Convert.ToDouble(n, Inv); int ki = (int)Math.Truncate(k); DateTime r;
                switch (DatePartName(part))
                {
                    case "year": r = x.Value.AddYears(ki); break; case "quarter": r = x.Value.AddMonths(3 * ki); break; case "month": r = x.Value.AddMonths(ki); break;
                    case "week": r = x.Value.AddDays(7 * ki); break; case "hour": r = x.Value.AddHours(ki); break; case "minute": r = x.Value.AddMinutes(ki); break;
                    case "second": r = x.Value.AddSeconds(ki); break; case "millisecond": r = x.Value.AddMilliseconds(ki); break; default: r = x.Value.AddDays(ki); break;
                }
                return r.ToString(DateFmt, Inv);
            }, true);
            c.CreateFunction("__datediff", (string part, object a, object b) =>
            {
                var x = D(a, dmy()); var y = D(b, dmy()); if (x == null || y == null) return (object)DBNull.Value;
                DateTime p = x.Value, q = y.Value;
                switch (DatePartName(part))
                {
                    case "year": return (long)(q.Year - p.Year); case "quarter": return (long)((q.Year - p.Year) * 4 + (q.Month - 1) / 3 - (p.Month - 1) / 3);
                    case "month": return (long)((q.Year - p.Year) * 12 + q.Month - p.Month);
                    case "week": return (long)((q.Date.AddDays(-(int)q.DayOfWeek) - p.Date.AddDays(-(int)p.DayOfWeek)).TotalDays / 7);
                    // These parts use elapsed time truncated toward zero, so 10:59 to 11:01 gives
                    // 0 hours. SQL Server's DATEDIFF counts the boundaries crossed and gives 1.
                    case "hour": return (long)((q - p).TotalHours); case "minute": return (long)((q - p).TotalMinutes); case "second": return (long)((q - p).TotalSeconds);
                    case "millisecond": return (long)((q - p).TotalMilliseconds);
                    default: return (long)(q.Date - p.Date).TotalDays;
                }
            }, true);
            c.CreateFunction("__datepart", (string part, object a) =>
            {
                var x = D(a, dmy()); if (x == null) return (object)DBNull.Value; var d = x.Value;
                switch (DatePartName(part))
                {
                    case "year": return (long)d.Year; case "quarter": return (long)((d.Month - 1) / 3 + 1); case "month": return (long)d.Month;
                    case "dayofyear": return (long)d.DayOfYear; case "week": return (long)CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                    case "weekday": return (long)d.DayOfWeek + 1; case "hour": return (long)d.Hour; case "minute": return (long)d.Minute; case "second": return (long)d.Second;
                    case "millisecond": return (long)d.Millisecond; default: return (long)d.Day;
                }
            }, true);
            c.CreateFunction("__datename", (string part, object a) =>
            {
                var x = D(a, dmy()); if (x == null) return (object)DBNull.Value;
                var pn = DatePartName(part);
                // Every part other than month and weekday returns the year here. SQL Server's
                // DATENAME returns the requested part as a string, such as the day number for day.
                if (pn == "month") return x.Value.ToString("MMMM", Inv); if (pn == "weekday") return x.Value.DayOfWeek.ToString();
                return Convert.ToString(x.Value.Year, Inv);
            }, true);
            c.CreateFunction("__right", (object s, object n) => IsNull(s) || IsNull(n) ? (object)DBNull.Value : Right(Convert.ToString(s, Inv), Convert.ToInt32(n)), true);
            c.CreateFunction("__left", (object s, object n) => { if (IsNull(s) || IsNull(n)) return (object)DBNull.Value; var t = Convert.ToString(s, Inv); int k = Convert.ToInt32(n); if (k < 0) throw new TsqlException(536, "Invalid length parameter passed to the left function."); return k >= t.Length ? t : t.Substring(0, k); }, true);
            c.CreateFunction("__substr", (object s, object a, object n) =>
            {
                if (IsNull(s) || IsNull(a) || IsNull(n)) return (object)DBNull.Value;
                var t = Convert.ToString(s, Inv); long st = Convert.ToInt64(a), len = Convert.ToInt64(n);
                if (len < 0) throw new TsqlException(537, "Invalid length parameter passed to the substring function.");
                long e = st + len; if (st < 1) st = 1; if (e > t.Length + 1) e = t.Length + 1; if (e <= st) return "";
                return t.Substring((int)st - 1, (int)(e - st));
            }, true);
            c.CreateFunction("__len", (object s) => IsNull(s) ? (object)DBNull.Value : (long)Convert.ToString(s, Inv).TrimEnd(' ').Length, true);
            c.CreateFunction("__charindex", (object f, object s, object st) =>
            {
                if (IsNull(f) || IsNull(s)) return (object)DBNull.Value;
                var t = Convert.ToString(s, Inv); int start = IsNull(st) ? 0 : Math.Max(0, Convert.ToInt32(st) - 1); if (start > t.Length) return 0L;
                return (long)(t.IndexOf(Convert.ToString(f, Inv), start, StringComparison.OrdinalIgnoreCase) + 1);
            }, true);
            c.CreateFunction("__patindex", (object p, object s) =>
            {
                if (IsNull(p) || IsNull(s)) return (object)DBNull.Value;
                var rx = LikeToRegex(Convert.ToString(p, Inv)); rx = rx.Substring(1, rx.Length - 2);
                if (rx.StartsWith(".*")) rx = rx.Substring(2); if (rx.EndsWith(".*")) rx = rx.Substring(0, rx.Length - 2);
                var m = Regex.Match(Convert.ToString(s, Inv), rx, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return (long)(m.Success ? m.Index + 1 : 0);
            }, true);
            c.CreateFunction("__like", (object s, object p) => IsNull(s) || IsNull(p) ? (object)DBNull.Value : Regex.IsMatch(Convert.ToString(s, Inv), LikeToRegex(Convert.ToString(p, Inv)), RegexOptions.IgnoreCase | RegexOptions.Singleline) ? 1L : 0L, true);
            c.CreateFunction("__replace", (object s, object a, object b) => IsNull(s) || IsNull(a) || IsNull(b) ? (object)DBNull.Value : Regex.Replace(Convert.ToString(s, Inv), Regex.Escape(Convert.ToString(a, Inv)), Convert.ToString(b, Inv).Replace("$", "$$"), RegexOptions.IgnoreCase), true);
            // A negative count gives an empty string here, and the same holds for __replicate on
            // the next line. SQL Server's SPACE and REPLICATE return NULL for a negative count.
            c.CreateFunction("__space", (object n) => IsNull(n) ? (object)DBNull.Value : new string(' ', Math.Max(0, Convert.ToInt32(n))), true);
            c.CreateFunction("__replicate", (object s, object n) => IsNull(s) || IsNull(n) ? (object)DBNull.Value : new StringBuilder().Insert(0, Convert.ToString(s, Inv), Math.Max(0, Convert.ToInt32(n))).ToString(), true);
            c.CreateFunction("__str", (object v, object len, object dec) =>
            {
                if (IsNull(v)) return (object)DBNull.Value; int l = IsNull(len) ? 10 : Convert.ToInt32(len), dd = IsNull(dec) ? 0 : Convert.ToInt32(dec);
                var s = Math.Round(Convert.ToDouble(v, Inv), dd, MidpointRounding.AwayFromZero).ToString("F" + dd, Inv); return s.Length > l ? new string('*', l) : s.PadLeft(l);
            }, true);
            c.CreateFunction("__round", (object v, object n, object trunc) =>
            {
                if (IsNull(v) || IsNull(n)) return (object)DBNull.Value; int k = Convert.ToInt32(n); double x = Convert.ToDouble(v, Inv);
                double f = Math.Pow(10, k); double r = !IsNull(trunc) && Convert.ToInt64(trunc) != 0 ? Math.Truncate(x * f) / f : Math.Round(x * f, MidpointRounding.AwayFromZero) / f;
                if (v is long) return (object)(long)r; return r;
            }, true);
            c.CreateFunction("__ceiling", (object v) => IsNull(v) ? (object)DBNull.Value : v is long ? v : Math.Ceiling(Convert.ToDouble(v, Inv)), true);
            c.CreateFunction("__floor", (object v) => IsNull(v) ? (object)DBNull.Value : v is long ? v : Math.Floor(Convert.ToDouble(v, Inv)), true);
            c.CreateFunction("__isnumeric", (object v) => IsNull(v) ? 0L : v is string s ? (TryNum(s.Replace(",", ""), out _) && s.Trim().Length > 0 ? 1L : 0L) : 1L, true);
            c.CreateFunction("__isdate", (object v) => IsNull(v) ? 0L : v is string s && ParseDate(s, -1, dmy()) != null && s.Trim().Length > 0 ? 1L : 0L, true);
            c.CreateFunction("__objname", (object v) => { if (IsNull(v)) return (object)DBNull.Value; var s = v.ToString().Replace("[", "").Replace("]", ""); int i = s.LastIndexOf('.'); return i >= 0 ? s.Substring(i + 1) : s; }, true);
            c.CreateFunction("__reverse", (object v) => { if (IsNull(v)) return (object)DBNull.Value; var a = Convert.ToString(v, Inv).ToCharArray(); Array.Reverse(a); return new string(a); }, true);
            c.CreateFunction("__newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        }

        static string Right(string s, int n) { if (n < 0) throw new TsqlException(536, "Invalid length parameter passed to the right function."); return n >= s.Length ? s : s.Substring(s.Length - n); }
    }
}
