// SQL Server stand-in: reads TDS request payloads (LOGIN7 fields, ALL_HEADERS, RPC parameters).
using System;
using System.IO;
using System.Numerics;
using System.Text;
using SqlServerStandIn.Engine;

namespace SqlServerStandIn.Tds
{
    sealed class TdsReader
    {
        readonly byte[] b;
        public int Pos;
        public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }

        public bool AtEnd => Pos >= b.Length;
        public int Remaining => b.Length - Pos;
        void Need(int n) { if (n < 0 || Pos + n > b.Length) throw new InvalidDataException("request truncated"); }
        public byte Byte() { Need(1); return b[Pos++]; }
        public byte Peek() { Need(1); return b[Pos]; }
        public ushort U16() { Need(2); var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
        public int I32() { Need(4); var v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public uint U32() { Need(4); var v = BitConverter.ToUInt32(b, Pos); Pos += 4; return v; }
        public ulong U64() { Need(8); var v = BitConverter.ToUInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { Need(n); var r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { Need(chars * 2); var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => Unicode(Byte());

        /// <summary>A LOGIN7 string given by its offset/length pair at <paramref name="at"/>.</summary>
        public string LoginString(int at)
        {
            int off = BitConverter.ToUInt16(b, at), len = BitConverter.ToUInt16(b, at + 2);
            return len == 0 || off + len * 2 > b.Length ? "" : Encoding.Unicode.GetString(b, off, len * 2);
        }

        /// <summary>Skips ALL_HEADERS, returning the transaction descriptor it carries (0 when none).</summary>
        public long SkipAllHeaders()
        {
            if (Remaining < 4) return 0;
            int total = BitConverter.ToInt32(b, Pos);
            if (total < 4 || total > Remaining) return 0;
            long descriptor = 0;
            int p = Pos + 4, end = Pos + total;
            while (p + 6 <= end)
            {
                int len = BitConverter.ToInt32(b, p), type = BitConverter.ToUInt16(b, p + 4);
                if (len < 6) break;
                if (type == 2 && len >= 14) descriptor = BitConverter.ToInt64(b, p + 6);
                p += len;
            }
            Pos = end;
            return descriptor;
        }

        public TypeDesc TypeInfo()
        {
            var t = new TypeDesc { Tds = Byte() };
            switch (t.Tds)
            {
                case 0x30: t.Len = 1; t.Sql = SqlType.TinyInt; break;              // INT1
                case 0x32: t.Len = 1; t.Sql = SqlType.Bit; break;                  // BIT
                case 0x34: t.Len = 2; t.Sql = SqlType.SmallInt; break;             // INT2
                case 0x38: t.Len = 4; t.Sql = SqlType.Int; break;                  // INT4
                case 0x7F: t.Len = 8; t.Sql = SqlType.BigInt; break;               // INT8
                case 0x3B: t.Len = 4; t.Sql = SqlType.Real; break;                 // FLT4
                case 0x3E: t.Len = 8; t.Sql = SqlType.Float; break;                // FLT8
                case 0x3C: t.Len = 8; t.Sql = SqlType.Money; break;                // MONEY
                case 0x7A: t.Len = 4; t.Sql = SqlType.Money; break;                // MONEY4
                case 0x3D: t.Len = 8; t.Sql = SqlType.DateTime; break;             // DATETIME
                case 0x3A: t.Len = 4; t.Sql = SqlType.SmallDateTime; break;        // DATETIM4
                case TypeDesc.IntN:
                    t.Len = Byte();
                    t.Sql = t.Len == 1 ? SqlType.TinyInt : t.Len == 2 ? SqlType.SmallInt : t.Len == 8 ? SqlType.BigInt : SqlType.Int;
                    break;
                case TypeDesc.BitN: t.Len = Byte(); t.Sql = SqlType.Bit; break;
                case TypeDesc.FltN: t.Len = Byte(); t.Sql = t.Len == 4 ? SqlType.Real : SqlType.Float; break;
                case TypeDesc.MoneyN: t.Len = Byte(); t.Sql = SqlType.Money; break;
                case TypeDesc.DateTimeN: t.Len = Byte(); t.Sql = t.Len == 4 ? SqlType.SmallDateTime : SqlType.DateTime; break;
                case TypeDesc.Guid: t.Len = Byte(); t.Sql = SqlType.UniqueIdentifier; break;
                case TypeDesc.DecimalN:
                case TypeDesc.NumericN: t.Len = Byte(); t.Prec = Byte(); t.Scale = Byte(); t.Sql = SqlType.Decimal; break;
                case TypeDesc.DateN: t.Sql = SqlType.Date; break;
                case TypeDesc.TimeN:
                case TypeDesc.DateTime2N:
                // time, datetime2 and datetimeoffset parameters all become SqlType.DateTime here,
                // whereas SQL Server keeps each as its own type with its fractional-second scale.
                case TypeDesc.DateTimeOffsetN: t.Scale = Byte(); t.Sql = SqlType.DateTime; break;
                case TypeDesc.BigVarChar: t.Len = U16(); t.Collation = Bytes(5); t.Sql = SqlType.VarChar; break;
                case TypeDesc.BigChar: t.Len = U16(); t.Collation = Bytes(5); t.Sql = SqlType.Char; break;
                case TypeDesc.NVarChar: t.Len = U16(); t.Collation = Bytes(5); t.Sql = SqlType.NVarChar; break;
                case TypeDesc.NChar: t.Len = U16(); t.Collation = Bytes(5); t.Sql = SqlType.NChar; break;
                case TypeDesc.BigVarBinary:
                // binary(n) parameters are typed as varbinary here, unlike SQL Server, which keeps
                // fixed-length binary.
                case TypeDesc.BigBinary: t.Len = U16(); t.Sql = SqlType.VarBinary; break;
                case TypeDesc.Text: t.Len = I32(); t.Collation = Bytes(5); t.Sql = SqlType.Text; break;
                case TypeDesc.NText: t.Len = I32(); t.Collation = Bytes(5); t.Sql = SqlType.NText; break;
                case TypeDesc.Image: t.Len = I32(); t.Sql = SqlType.Image; break;
                default: throw new NotSupportedException("parameter type 0x" + t.Tds.ToString("X2") + " is not supported");
            }
            return t;
        }

        /// <summary>The declared length of a parameter type for Param.MaxLength (characters or bytes, -1 for max).</summary>
        public static int MaxLength(TypeDesc t)
        {
            if (t.IsPlp || t.IsLongLen) return -1;
            if (t.IsUShortLen) return t.IsUnicode ? t.Len / 2 : t.Len;
            return 0;
        }

        public object Value(TypeDesc t)
        {
            byte[] d;
            switch (t.Tds)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3B: case 0x3E: case 0x3C: case 0x7A: case 0x3D: case 0x3A:
                    d = Bytes(t.Len); break;
                default:
                    if (t.IsPlp)
                    {
                        ulong total = U64();
                        if (total == ulong.MaxValue) return DBNull.Value;
                        var ms = new MemoryStream();
                        for (uint n; (n = U32()) != 0;) ms.Write(Bytes((int)n), 0, (int)n);
                        d = ms.ToArray();
                    }
                    else if (t.IsUShortLen) { int n = U16(); if (n == 0xFFFF) return DBNull.Value; d = Bytes(n); }
                    else if (t.IsLongLen) { int n = I32(); if (n == -1) return DBNull.Value; d = Bytes(n); }
                    else { int n = Byte(); if (n == 0) return DBNull.Value; d = Bytes(n); }
                    break;
            }
            return Decode(t, d);
        }

        static readonly DateTime SqlBase = new DateTime(1900, 1, 1);

        static long TimeTicks(byte[] d, int len, int scale)
        {
            long v = 0;
            for (int i = len - 1; i >= 0; i--) v = (v << 8) | d[i];
            for (int i = scale; i < 7; i++) v *= 10;
            return v;
        }

        static object Decode(TypeDesc t, byte[] d)
        {
            switch (t.Sql)
            {
                case SqlType.TinyInt: return d[0];
                case SqlType.SmallInt: return BitConverter.ToInt16(d, 0);
                case SqlType.Int: return BitConverter.ToInt32(d, 0);
                case SqlType.BigInt: return BitConverter.ToInt64(d, 0);
                case SqlType.Bit: return d[0] != 0;
                case SqlType.Real: return BitConverter.ToSingle(d, 0);
                case SqlType.Float: return BitConverter.ToDouble(d, 0);
                case SqlType.Money:
                    if (d.Length == 4) return BitConverter.ToInt32(d, 0) / 10000m;
                    return (((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4)) / 10000m;
                case SqlType.SmallDateTime: return SqlBase.AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2));
                case SqlType.Date: return DateTime.MinValue.AddDays(d[0] | d[1] << 8 | d[2] << 16);
                case SqlType.DateTime:
                    // A time value becomes a DateTime on 1900-01-01 here rather than a time of day
                    // as in SQL Server.
                    if (t.Tds == TypeDesc.TimeN) return SqlBase.AddTicks(TimeTicks(d, d.Length, t.Scale));
                    if (t.Tds == TypeDesc.DateTime2N || t.Tds == TypeDesc.DateTimeOffsetN)
                    {
                        int tl = d.Length - (t.Tds == TypeDesc.DateTimeOffsetN ? 5 : 3);
                        var r = DateTime.MinValue.AddDays(d[tl] | d[tl + 1] << 8 | d[tl + 2] << 16).AddTicks(TimeTicks(d, tl, t.Scale));
                        // datetimeoffset is turned into local time by adding its offset minutes,
                        // and the offset itself is dropped, while SQL Server keeps the value
                        // together with its offset.
                        return t.Tds == TypeDesc.DateTimeOffsetN ? r.AddMinutes(BitConverter.ToInt16(d, tl + 3)) : r;
                    }
                    return SqlBase.AddDays(BitConverter.ToInt32(d, 0)).AddTicks((long)BitConverter.ToUInt32(d, 4) * TimeSpan.TicksPerSecond / 300);
                case SqlType.Decimal:
                {
                    var mag = new BigInteger(new ReadOnlySpan<byte>(d, 1, d.Length - 1), isUnsigned: true, isBigEndian: false);
                    int scale = t.Scale;
                    // Values above the decimal range lose their lowest digits here (divided by
                    // ten, scale reduced), whereas SQL Server keeps all 38 digits.
                    while (scale > 28 || mag > new BigInteger(decimal.MaxValue)) { mag /= 10; scale--; }
                    var bytes = mag.ToByteArray(isUnsigned: true, isBigEndian: false);
                    Array.Resize(ref bytes, 12);
                    return new decimal(BitConverter.ToInt32(bytes, 0), BitConverter.ToInt32(bytes, 4), BitConverter.ToInt32(bytes, 8), d[0] == 0, (byte)Math.Max(scale, 0));
                }
                case SqlType.UniqueIdentifier: return new Guid(d);
                case SqlType.VarChar: case SqlType.Char: case SqlType.Text: return TypeDesc.Ansi.GetString(d);
                case SqlType.NVarChar: case SqlType.NChar: case SqlType.NText: return Encoding.Unicode.GetString(d);
                default: return d;
            }
        }
    }
}
