// SQL Server stand-in: builds a TDS response (token stream) in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;
using SqlServerStandIn.Engine;

namespace SqlServerStandIn.Tds
{
    sealed class TdsWriter
    {
        public const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3;
        static readonly DateTime SqlBase = new DateTime(1900, 1, 1);

        readonly MemoryStream ms = new MemoryStream();
        long lastDoneStatusPos = -1;

        public byte[] ToArray() => ms.ToArray();
        public long Length => ms.Length;

        public void B(byte v) { ms.WriteByte(v); lastDoneStatusPos = -1; }
        public void Raw(byte[] b) { ms.Write(b, 0, b.Length); lastDoneStatusPos = -1; }
        public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
        public void I32(int v) { Raw(BitConverter.GetBytes(v)); }
        public void I64(long v) { Raw(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { s = Trunc(s, 255); B((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s = Trunc(s, 32000); U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        static string Trunc(string s, int n) { s = s ?? ""; return s.Length > n ? s.Substring(0, n) : s; }

        /// <summary>Writes a token whose body starts with a USHORT length.</summary>
        void LenToken(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            var bytes = inner.ToArray();
            B(token); U16(bytes.Length); Raw(bytes);
        }

        public void EnvChange(byte type, string newValue, string oldValue) =>
            LenToken(0xE3, w => { w.B(type); w.BVarChar(newValue); w.BVarChar(oldValue); });

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue) =>
            LenToken(0xE3, w => { w.B(type); w.B((byte)newValue.Length); w.Raw(newValue); w.B((byte)oldValue.Length); w.Raw(oldValue); });

        public void Message(bool error, SqlError e, string server) =>
            LenToken(error ? (byte)0xAA : (byte)0xAB, w =>
            {
                w.I32(e.Number); w.B(e.State); w.B(e.Class);
                w.UsVarChar(e.Message); w.BVarChar(server); w.BVarChar(e.Procedure); w.I32(e.Line);
            });

        public void LoginAck() =>
            LenToken(0xAD, w =>
            {
                // The same fixed interface and version bytes are sent whatever TDS version the
                // client asked for, whereas SQL Server answers with the negotiated version and its
                // own build.
                w.B(1); w.Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                w.BVarChar("Microsoft SQL Server"); w.Raw(new byte[] { 11, 0, 0x08, 0x34 });
            });

        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            B(token);
            long pos = ms.Position;
            U16(status); U16(curCmd); I64(count);
            lastDoneStatusPos = pos;
        }

        /// <summary>Ends the response: clears DONE_MORE on a DONE just written, or writes a final DONE.</summary>
        public void FinalDone(byte token, ushort status)
        {
            if (lastDoneStatusPos >= 0)
            {
                var buf = ms.GetBuffer();
                buf[lastDoneStatusPos] = (byte)((buf[lastDoneStatusPos] & ~DoneMore) | status);
            }
            else Done(token, status, 0, 0);
        }

        public void ReturnStatus(int value) { B(0x79); I32(value); }

        public void ReturnValue(int ordinal, string name, TypeDesc t, object value)
        {
            B(0xAC); U16(ordinal); BVarChar(name); B(1); I32(0); U16(1);
            TypeInfo(t, false); Value(t, value);
        }

        public void ColMetadata(List<ColumnInfo> cols, List<TypeDesc> types)
        {
            B(0x81); U16(cols.Count);
            for (int i = 0; i < cols.Count; i++)
            {
                I32(0); U16((types[i].Nullable ? 1 : 0) | 0x08);
                TypeInfo(types[i], true);
                BVarChar(cols[i].Name);
            }
        }

        public void Row(List<TypeDesc> types, object[] values)
        {
            B(0xD1);
            for (int i = 0; i < types.Count; i++) Value(types[i], values != null && i < values.Length ? values[i] : null);
        }

        public void TypeInfo(TypeDesc t, bool tableName)
        {
            B(t.Tds);
            if (t.IsByteLen) B((byte)t.Len);
            else if (t.Tds == TypeDesc.DecimalN || t.Tds == TypeDesc.NumericN) { B((byte)t.Len); B(t.Prec); B(t.Scale); }
            else if (t.Tds == TypeDesc.TimeN || t.Tds == TypeDesc.DateTime2N || t.Tds == TypeDesc.DateTimeOffsetN) B(t.Scale);
            else if (t.IsUShortLen) { U16(t.Len); if (t.IsChar) Raw(t.Collation); }
            else if (t.IsLongLen)
            {
                I32(t.Len);
                if (t.IsChar) Raw(t.Collation);
                // The table name for text, ntext and image columns is always the single part "t"
                // here, not the real table name SQL Server sends.
                if (tableName) { B(1); UsVarChar("t"); }
            }
        }

        /// <summary>A TYPE_VARBYTE value; a value that does not convert is sent as NULL.</summary>
        public void Value(TypeDesc t, object v)
        {
            byte[] enc = null;
            if (!TypeDesc.IsNull(v))
                try { enc = EncodeValue(t, v); }
                catch (Exception) { enc = null; }
            // Sending NULL for a value that fails to convert differs from SQL Server, which fails
            // the statement with a conversion error.
            if (enc != null) { Raw(enc); return; }
            if (t.IsPlp) Raw(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
            else if (t.IsUShortLen) U16(0xFFFF);
            else B(0); // byte-length types, and text/ntext/image (empty TextPtr)
        }

        static byte[] EncodeValue(TypeDesc t, object v)
        {
            var w = new MemoryStream();
            void Put(byte[] b) => w.Write(b, 0, b.Length);
            switch (t.Tds)
            {
                case TypeDesc.IntN:
                {
                    long x = Conv.ToLong(v);
                    w.WriteByte((byte)t.Len);
                    switch (t.Len)
                    {
                        case 1: Put(new[] { checked((byte)x) }); break;
                        case 2: Put(BitConverter.GetBytes(checked((short)x))); break;
                        case 4: Put(BitConverter.GetBytes(checked((int)x))); break;
                        default: Put(BitConverter.GetBytes(x)); break;
                    }
                    break;
                }
                case TypeDesc.BitN: w.WriteByte(1); w.WriteByte(Conv.ToBool(v) ? (byte)1 : (byte)0); break;
                case TypeDesc.FltN:
                    if (t.Len == 4) { w.WriteByte(4); Put(BitConverter.GetBytes((float)Conv.ToDouble(v))); }
                    else { w.WriteByte(8); Put(BitConverter.GetBytes(Conv.ToDouble(v))); }
                    break;
                case TypeDesc.MoneyN:
                {
                    long m = (long)Math.Round(Conv.ToDecimal(v) * 10000m, MidpointRounding.AwayFromZero);
                    if (t.Len == 4) { w.WriteByte(4); Put(BitConverter.GetBytes(checked((int)m))); }
                    else { w.WriteByte(8); Put(BitConverter.GetBytes((int)(m >> 32))); Put(BitConverter.GetBytes((uint)m)); }
                    break;
                }
                case TypeDesc.DateTimeN:
                {
                    DateTime d = Conv.ToDateTime(v);
                    if (t.Len == 4)
                    {
                        var r = d.AddSeconds(30);
                        int days = (int)Math.Floor((r.Date - SqlBase).TotalDays);
                        if (days < 0 || days > ushort.MaxValue) throw new OverflowException();
                        w.WriteByte(4); Put(BitConverter.GetBytes((ushort)days)); Put(BitConverter.GetBytes((ushort)(r.Hour * 60 + r.Minute)));
                    }
                    else
                    {
                        int days = (int)Math.Floor((d.Date - SqlBase).TotalDays);
                        long t300 = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (t300 >= 300L * 86400) { days++; t300 = 0; }
                        w.WriteByte(8); Put(BitConverter.GetBytes(days)); Put(BitConverter.GetBytes((uint)t300));
                    }
                    break;
                }
                case TypeDesc.DateN:
                {
                    int days = (int)(Conv.ToDateTime(v).Date - DateTime.MinValue).TotalDays;
                    w.WriteByte(3); w.WriteByte((byte)days); w.WriteByte((byte)(days >> 8)); w.WriteByte((byte)(days >> 16));
                    break;
                }
                case TypeDesc.DecimalN:
                case TypeDesc.NumericN:
                {
                    var mag = Conv.ScaledMagnitude(Conv.ToDecimal(v), t.Scale, out bool neg);
                    var bytes = mag.ToByteArray(isUnsigned: true, isBigEndian: false);
                    if (bytes.Length > t.Len - 1) throw new OverflowException();
                    var outb = new byte[t.Len - 1];
                    Array.Copy(bytes, outb, bytes.Length);
                    w.WriteByte((byte)t.Len); w.WriteByte(neg && !mag.IsZero ? (byte)0 : (byte)1); Put(outb);
                    break;
                }
                case TypeDesc.Guid: w.WriteByte(16); Put(Conv.ToGuid(v).ToByteArray()); break;
                default:
                    if (t.IsUShortLen || t.IsLongLen)
                    {
                        byte[] data = t.Encode(v);
                        if (t.IsPlp)
                        {
                            Put(BitConverter.GetBytes((long)data.Length));
                            if (data.Length > 0) { Put(BitConverter.GetBytes(data.Length)); Put(data); }
                            Put(BitConverter.GetBytes(0));
                        }
                        else if (t.IsUShortLen)
                        {
                            if (data.Length > 0xFFFE) Array.Resize(ref data, 0xFFFE);
                            Put(BitConverter.GetBytes((ushort)data.Length)); Put(data);
                        }
                        else
                        {
                            // The text pointer and timestamp are all zero bytes here, whereas SQL
                            // Server sends a real text pointer for each non-null text, ntext or
                            // image value.
                            w.WriteByte(16); Put(new byte[16]); Put(new byte[8]);
                            Put(BitConverter.GetBytes(data.Length)); Put(data);
                        }
                        break;
                    }
                    throw new NotSupportedException("type 0x" + t.Tds.ToString("X2"));
            }
            return w.ToArray();
        }
    }
}
