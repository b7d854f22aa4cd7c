// SQL Server stand-in: TDS wire types (TYPE_INFO) and the lenient conversion of engine values into them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Text;
using SqlServerStandIn.Engine;

namespace SqlServerStandIn.Tds
{
    /// <summary>A TDS TYPE_INFO: wire type byte, length, precision/scale, collation.</summary>
    sealed class TypeDesc
    {
        public const byte IntN = 0x26, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C, FltN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F,
            DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, DateTimeOffsetN = 0x2B, Guid = 0x24,
            BigVarChar = 0xA7, BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF, BigVarBinary = 0xA5, BigBinary = 0xAD,
            Text = 0x23, NText = 0x63, Image = 0x22;
        public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        public static readonly Encoding Ansi;
        static TypeDesc()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            // All char and text data is encoded and decoded with code page 1252 here, whatever
            // collation a column or parameter carries, while SQL Server uses the code page of each
            // collation.
            Ansi = Encoding.GetEncoding(1252);
        }

        public byte Tds;
        public int Len;
        public byte Prec, Scale;
        public byte[] Collation = DefaultCollation;
        public SqlType Sql;
        public bool Nullable = true;

        public bool IsUShortLen => Tds == BigVarChar || Tds == BigChar || Tds == NVarChar || Tds == NChar || Tds == BigVarBinary || Tds == BigBinary;
        public bool IsLongLen => Tds == Text || Tds == NText || Tds == Image;
        public bool IsPlp => IsUShortLen && Len == 0xFFFF;
        public bool IsChar => Tds == BigVarChar || Tds == BigChar || Tds == NVarChar || Tds == NChar || Tds == Text || Tds == NText;
        public bool IsUnicode => Tds == NVarChar || Tds == NChar || Tds == NText;
        public bool IsByteLen => Tds == IntN || Tds == BitN || Tds == FltN || Tds == MoneyN || Tds == DateTimeN || Tds == Guid;

        public TypeDesc Clone() => (TypeDesc)MemberwiseClone();

        /// <summary>The wire type for an engine column; its lengths and decimal precision are then fitted to the values.</summary>
        public static TypeDesc ForColumn(ColumnInfo c, List<object[]> rows, int index)
        {
            var t = ForSqlType(c.Type, c.MaxLength, c.Precision, c.Scale);
            t.Nullable = c.Nullable;
            var values = new List<object>();
            if (rows != null) foreach (var r in rows) values.Add(r != null && index < r.Length ? r[index] : null);
            // Result-set metadata is widened to fit the actual values here (char over 8000 bytes
            // becomes varchar(max), decimal precision grows, unknown precision starts at 18),
            // whereas SQL Server reports the declared column types.
            t.Fit(values);
            return t;
        }

        public static TypeDesc ForSqlType(SqlType type, int maxLength, byte prec, byte scale)
        {
            var t = new TypeDesc { Sql = type };
            switch (type)
            {
                case SqlType.Int: t.Tds = IntN; t.Len = 4; break;
                case SqlType.SmallInt: t.Tds = IntN; t.Len = 2; break;
                case SqlType.TinyInt: t.Tds = IntN; t.Len = 1; break;
                case SqlType.BigInt: t.Tds = IntN; t.Len = 8; break;
                case SqlType.Bit: t.Tds = BitN; t.Len = 1; break;
                case SqlType.Decimal: t.Tds = DecimalN; t.Prec = prec; t.Scale = scale; break;
                case SqlType.Money: t.Tds = MoneyN; t.Len = 8; break;
                case SqlType.Float: t.Tds = FltN; t.Len = 8; break;
                case SqlType.Real: t.Tds = FltN; t.Len = 4; break;
                case SqlType.DateTime: t.Tds = DateTimeN; t.Len = 8; break;
                case SqlType.SmallDateTime: t.Tds = DateTimeN; t.Len = 4; break;
                case SqlType.Date: t.Tds = DateN; break;
                case SqlType.Char: t.Tds = BigChar; t.Len = maxLength; break;
                case SqlType.VarChar: t.Tds = BigVarChar; t.Len = maxLength < 0 ? 0xFFFF : maxLength; break;
                case SqlType.NChar: t.Tds = NChar; t.Len = maxLength * 2; break;
                case SqlType.NVarChar: t.Tds = NVarChar; t.Len = maxLength < 0 ? 0xFFFF : maxLength * 2; break;
                case SqlType.Text: t.Tds = Text; t.Len = int.MaxValue; break;
                case SqlType.NText: t.Tds = NText; t.Len = int.MaxValue - 1; break;
                case SqlType.Image: t.Tds = Image; t.Len = int.MaxValue; break;
                case SqlType.VarBinary: t.Tds = BigVarBinary; t.Len = maxLength < 0 ? 0xFFFF : maxLength; break;
                case SqlType.UniqueIdentifier: t.Tds = Guid; t.Len = 16; break;
                default: t.Tds = NVarChar; t.Len = 0xFFFF; break;
            }
            return t;
        }

        /// <summary>Widens lengths (up to (max)) and decimal precision/scale so that the values fit.</summary>
        public void Fit(IEnumerable<object> values)
        {
            if (Tds == DecimalN || Tds == NumericN)
            {
                bool unknown = Prec == 0;
                int scale = Scale, intDigits = 1;
                foreach (var v in values)
                {
                    decimal d;
                    try { if (IsNull(v)) continue; d = Conv.ToDecimal(v); } catch { continue; }
                    if (unknown) scale = Math.Max(scale, (decimal.GetBits(d)[3] >> 16) & 0xFF);
                    intDigits = Math.Max(intDigits, Math.Truncate(Math.Abs(d)).ToString(CultureInfo.InvariantCulture).Length);
                }
                scale = Math.Min(scale, 38);
                int prec = Math.Min(38, Math.Max(unknown ? 18 : (int)Prec, intDigits + scale));
                Prec = (byte)Math.Max(prec, Math.Max(scale, 1)); Scale = (byte)scale;
                Len = Prec <= 9 ? 5 : Prec <= 19 ? 9 : Prec <= 28 ? 13 : 17;
            }
            else if (IsUShortLen && !IsPlp)
            {
                int unit = IsUnicode ? 2 : 1, max = Math.Max(Len, 0);
                foreach (var v in values)
                {
                    if (IsNull(v)) continue;
                    try { max = Math.Max(max, Encode(v).Length); } catch { }
                }
                if (max > 8000)
                {
                    if (Tds == BigChar) Tds = BigVarChar; else if (Tds == NChar) Tds = NVarChar; else if (Tds == BigBinary) Tds = BigVarBinary;
                    Len = 0xFFFF;
                }
                else Len = Math.Max(max, unit);
            }
        }

        public static bool IsNull(object v) => v == null || v is DBNull;

        /// <summary>Bytes of a character or binary value (char values padded to their declared length).</summary>
        public byte[] Encode(object v)
        {
            if (!IsChar) return Conv.ToBytes(v);
            string s = Conv.ToStr(v);
            if ((Tds == BigChar || Tds == NChar) && Len > 0)
            {
                int chars = Tds == NChar ? Len / 2 : Len;
                if (s.Length < chars) s = s.PadRight(chars);
            }
            return IsUnicode ? Encoding.Unicode.GetBytes(s) : Ansi.GetBytes(s);
        }
    }

    /// <summary>Lenient conversions of engine values (invariant culture).</summary>
    static class Conv
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly DateTime SqlBase = new DateTime(1900, 1, 1);

        public static long ToLong(object v)
        {
            switch (v)
            {
                case bool b: return b ? 1 : 0;
                case double d: return checked((long)Math.Truncate(d));
                case float f: return checked((long)Math.Truncate(f));
                case decimal m: return (long)Math.Truncate(m);
                case string s:
                    s = s.Trim();
                    if (long.TryParse(s, NumberStyles.Integer, Inv, out long l)) return l;
                    // A string with a fraction such as "1.5" converts to 1 here, whereas SQL
                    // Server raises a conversion error when casting '1.5' to int.
                    return (long)Math.Truncate(decimal.Parse(s, NumberStyles.Float, Inv));
                // Dates convert to whole days since 1900-01-01 rounded down here, while SQL Server
                // rounds a datetime to the nearest day when casting it to int.
                case DateTime dt: return (long)Math.Floor((dt - SqlBase).TotalDays);
                default: return Convert.ToInt64(v, Inv);
            }
        }

        public static decimal ToDecimal(object v)
        {
            switch (v)
            {
                case bool b: return b ? 1 : 0;
                case string s: return decimal.Parse(s.Trim(), NumberStyles.Float, Inv);
                case double d: return (decimal)d;
                case float f: return (decimal)f;
                default: return Convert.ToDecimal(v, Inv);
            }
        }

        public static double ToDouble(object v)
        {
            switch (v)
            {
                case bool b: return b ? 1 : 0;
                case string s: return double.Parse(s.Trim(), NumberStyles.Float, Inv);
                case DateTime dt: return (dt - SqlBase).TotalDays;
                default: return Convert.ToDouble(v, Inv);
            }
        }

        public static bool ToBool(object v)
        {
            switch (v)
            {
                case bool b: return b;
                case string s:
                    s = s.Trim();
                    if (bool.TryParse(s, out bool r)) return r;
                    return decimal.Parse(s, NumberStyles.Float, Inv) != 0;
                default: return Convert.ToDecimal(v, Inv) != 0;
            }
        }

        public static DateTime ToDateTime(object v)
        {
            switch (v)
            {
                case DateTime dt: return dt;
                case DateTimeOffset dto: return dto.DateTime;
                case string s: return DateTime.Parse(s.Trim(), Inv, DateTimeStyles.AllowWhiteSpaces);
                case TimeSpan ts: return SqlBase + ts;
                default: return SqlBase.AddDays(ToDouble(v));
            }
        }

        public static string ToStr(object v)
        {
            switch (v)
            {
                case string s: return s;
                case bool b: return b ? "1" : "0";
                // Dates become yyyy-MM-dd text, with the time only when it is not midnight, unlike
                // SQL Server's default datetime-to-varchar style, which gives month name, day,
                // year and a 12-hour time.
                case DateTime dt: return dt.ToString(dt.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.fff", Inv);
                case byte[] bytes: return TypeDesc.Ansi.GetString(bytes);
                case double d: return d.ToString("R", Inv);
                case float f: return f.ToString("R", Inv);
                default: return Convert.ToString(v, Inv);
            }
        }

        public static byte[] ToBytes(object v)
        {
            switch (v)
            {
                case byte[] b: return b;
                case Guid g: return g.ToByteArray();
                case string s: return TypeDesc.Ansi.GetBytes(s);
                case int i: return BitConverter.GetBytes(i);
                case long l: return BitConverter.GetBytes(l);
                default: return TypeDesc.Ansi.GetBytes(ToStr(v));
            }
        }

        public static Guid ToGuid(object v)
        {
            switch (v)
            {
                case Guid g: return g;
                case byte[] b: return new Guid(b);
                default: return Guid.Parse(ToStr(v).Trim());
            }
        }

        /// <summary>Decimal as a TDS DECIMALN magnitude scaled to <paramref name="scale"/>.</summary>
        public static BigInteger ScaledMagnitude(decimal d, int scale, out bool negative)
        {
            d = Math.Round(d, Math.Min(scale, 28), MidpointRounding.AwayFromZero);
            negative = d < 0;
            int[] bits = decimal.GetBits(d);
            int dscale = (bits[3] >> 16) & 0xFF;
            var mag = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | new BigInteger((uint)bits[0]);
            if (scale > dscale) mag *= BigInteger.Pow(10, scale - dscale);
            else if (scale < dscale) mag /= BigInteger.Pow(10, dscale - scale);
            return mag;
        }
    }
}
