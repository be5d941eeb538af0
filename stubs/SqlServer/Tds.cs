// The TDS 7.4 framing and tokens that the stand-in for SQL Server reads and writes: only what
// System.Data.SqlClient sends and expects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServer
{
    /// <summary>
    /// The reply packet header leaves bytes 4 and 5, the SPID, at zero, where SQL Server puts the
    /// session's SPID in the reply packet header.
    /// </summary>
    public static class Tds
    {
        public const byte SqlBatch = 1, Rpc = 3, Reply = 4, TransactionManager = 14, Login7 = 16, PreLogin = 18;
        public const byte StatusEndOfMessage = 0x01, StatusResetConnection = 0x08;

        /// <summary>SQL_Latin1_General_CP1_CI_AS: code page 1252.</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public static readonly Encoding CodePage = Encoding.GetEncoding(1252);

        /// <summary>Reads one message, whatever number of packets it spans; null at the end of the stream.</summary>
        public static byte[] ReadMessage(Stream stream, out byte type, out byte status)
        {
            MemoryStream message = new MemoryStream();
            type = 0;
            status = 0;
            byte[] header = new byte[8];
            for (bool first = true; ; first = false)
            {
                if (!ReadExactly(stream, header, first)) return null;
                if (first) { type = header[0]; status = header[1]; }
                byte[] payload = new byte[(header[2] << 8 | header[3]) - 8];
                ReadExactly(stream, payload, false);
                message.Write(payload, 0, payload.Length);
                if ((header[1] & StatusEndOfMessage) != 0) return message.ToArray();
            }
        }

        private static bool ReadExactly(Stream stream, byte[] buffer, bool endAllowed)
        {
            for (int read = 0; read < buffer.Length;)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0)
                {
                    if (endAllowed && read == 0) return false;
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return true;
        }

        /// <summary>Sends a reply, split into packets of the size that the login settled.</summary>
        public static void WriteMessage(Stream stream, byte[] data, int packetSize)
        {
            int chunk = packetSize - 8, offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(chunk, data.Length - offset);
                bool last = offset + length == data.Length;
                byte[] packet = new byte[length + 8];
                packet[0] = Reply;
                packet[1] = last ? StatusEndOfMessage : (byte)0;
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            } while (offset < data.Length);
            stream.Flush();
        }

        /// <summary>The PRELOGIN answer: version, no encryption at all, no instance, no MARS.</summary>
        public static byte[] PreLoginReply()
        {
            // The encryption byte is 0x02, not supported, whatever the client sent. SQL Server
            // answers from its own encryption settings and the client's request.
            byte[][] options = { new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            MemoryStream m = new MemoryStream();
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                m.WriteByte((byte)i);
                m.WriteByte((byte)(offset >> 8)); m.WriteByte((byte)offset);
                m.WriteByte(0); m.WriteByte((byte)options[i].Length);
                offset += options[i].Length;
            }
            m.WriteByte(0xFF);
            foreach (byte[] option in options) m.Write(option, 0, option.Length);
            return m.ToArray();
        }
    }

    /// <summary>Reads the values of an RPC request, little-endian as TDS writes them.</summary>
    public class TdsReader : BinaryReader
    {
        public TdsReader(byte[] data) : base(new MemoryStream(data), Encoding.Unicode) { }

        public bool AtEnd { get { return BaseStream.Position >= BaseStream.Length; } }

        /// <summary>Skips ALL_HEADERS, which carries the transaction descriptor.</summary>
        public void SkipAllHeaders()
        {
            uint length = ReadUInt32();
            BaseStream.Position += length - 4;
        }

        public string ReadUnicode(int characters)
        {
            return Encoding.Unicode.GetString(ReadBytes(characters * 2));
        }

        public string ReadBVarChar()
        {
            return ReadUnicode(ReadByte());
        }

        /// <summary>One parameter's TYPE_INFO and value, as a value that SQLite binds.</summary>
        public object ReadTypedValue()
        {
            byte type = ReadByte();
            switch (type)
            {
                case 0x26: // INTN
                    ReadByte();
                    switch (ReadByte())
                    {
                        case 0: return null;
                        case 1: return (long)ReadByte();
                        case 2: return (long)ReadInt16();
                        case 4: return (long)ReadInt32();
                        default: return ReadInt64();
                    }
                case 0x68: // BITN
                    ReadByte();
                    return ReadByte() == 0 ? null : (object)(ReadByte() != 0 ? 1L : 0L);
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                    {
                        ReadByte(); ReadByte();
                        byte scale = ReadByte();
                        int length = ReadByte();
                        if (length == 0) return null;
                        bool positive = ReadByte() == 1;
                        BigInteger magnitude = new BigInteger(ReadBytes(length - 1), true);
                        double value = (double)magnitude / Math.Pow(10, scale);
                        return positive ? value : -value;
                    }
                case 0x6D: // FLTN
                    ReadByte();
                    switch (ReadByte())
                    {
                        case 0: return null;
                        case 4: return (double)ReadSingle();
                        default: return ReadDouble();
                    }
                case 0x6F: // DATETIMN
                    {
                        ReadByte();
                        int length = ReadByte();
                        if (length == 0) return null;
                        DateTime value = length == 4
                            ? new DateTime(1900, 1, 1).AddDays(ReadUInt16()).AddMinutes(ReadUInt16())
                            : new DateTime(1900, 1, 1).AddDays(ReadInt32()).AddMilliseconds(ReadUInt32() * 10 / 3.0);
                        return value.ToString(Dialect.DateTimeFormat, CultureInfo.InvariantCulture);
                    }
                case 0xA7: // BIGVARCHAR
                case 0xAF: // BIGCHAR
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                    {
                        Encoding encoding = type >= 0xE7 ? Encoding.Unicode : Tds.CodePage;
                        ushort maxLength = ReadUInt16();
                        // The five collation bytes are skipped, and BIGVARCHAR and BIGCHAR are
                        // decoded with code page 1252 whatever collation came with them. SQL
                        // Server reads such text by the collation sent with it.
                        ReadBytes(5);
                        byte[] bytes = maxLength == 0xFFFF ? ReadPlp() : ReadUShortBytes();
                        return bytes == null ? null : encoding.GetString(bytes);
                    }
                default:
                    // Any other TYPE_INFO type throws here, while SQL Server accepts the full set
                    // of TDS parameter types.
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
            }
        }

        private byte[] ReadUShortBytes()
        {
            ushort length = ReadUInt16();
            return length == 0xFFFF ? null : ReadBytes(length);
        }

        private byte[] ReadPlp()
        {
            if (ReadUInt64() == ulong.MaxValue) return null;
            MemoryStream data = new MemoryStream();
            for (uint chunk = ReadUInt32(); chunk != 0; chunk = ReadUInt32())
                data.Write(ReadBytes((int)chunk), 0, (int)chunk);
            return data.ToArray();
        }
    }

    /// <summary>The SQL Server types that the stand-in answers with.</summary>
    public enum SqlType { TinyInt, SmallInt, Int, BigInt, Bit, Decimal, DateTime, NVarChar, NVarCharMax }

    public class Column
    {
        public string Name;
        public SqlType Type;
        public byte Scale;
    }

    /// <summary>Writes the tokens of a reply.</summary>
    public class TokenWriter : BinaryWriter
    {
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
        public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;

        public TokenWriter() : base(new MemoryStream(), Encoding.Unicode) { }

        public byte[] ToArray() { return ((MemoryStream)BaseStream).ToArray(); }

        private void WriteBVarChar(string value)
        {
            Write((byte)value.Length);
            Write(Encoding.Unicode.GetBytes(value));
        }

        private void WriteBVarByte(byte[] value)
        {
            Write((byte)value.Length);
            Write(value);
        }

        private void WriteToken(byte token, Action<TokenWriter> body)
        {
            TokenWriter inner = new TokenWriter();
            body(inner);
            byte[] data = inner.ToArray();
            Write(token);
            Write((ushort)data.Length);
            Write(data);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            WriteToken(0xE3, w => { w.Write(type); w.WriteBVarChar(newValue); w.WriteBVarChar(oldValue); });
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            WriteToken(0xE3, w => { w.Write(type); w.WriteBVarByte(newValue); w.WriteBVarByte(oldValue); });
        }

        public void LoginAck()
        {
            WriteToken(0xAD, w =>
            {
                w.Write((byte)1);
                w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                w.WriteBVarChar("Microsoft SQL Server");
                w.Write(new byte[] { 12, 0, 0x07, 0xD0 });
            });
        }

        public void Error(string message)
        {
            WriteToken(0xAA, w =>
            {
                // Every error carries the same number, state, class and line number, with empty
                // server and procedure names. SQL Server sends the actual values of each error.
                w.Write(50000);
                w.Write((byte)1);
                w.Write((byte)16);
                w.Write((ushort)message.Length);
                w.Write(Encoding.Unicode.GetBytes(message));
                w.WriteBVarChar("");
                w.WriteBVarChar("");
                w.Write(1);
            });
        }

        public void DoneToken(byte token, ushort status, long count)
        {
            Write(token);
            Write(status);
            // CurCmd is fixed at 0xC1 in every DONE token, where SQL Server sets it to the kind of
            // statement that finished.
            Write((ushort)0xC1);
            Write(count);
        }

        public void ReturnStatus(int value)
        {
            Write((byte)0x79);
            Write(value);
        }

        /// <summary>An output parameter's value, sent back as NVARCHAR.</summary>
        public void ReturnValue(ushort ordinal, string name, string value)
        {
            Write((byte)0xAC);
            Write(ordinal);
            WriteBVarChar(name);
            Write((byte)1);
            Write(0u);
            Write((ushort)1);
            Column column = new Column { Name = name, Type = SqlType.NVarChar };
            WriteTypeInfo(column);
            WriteValue(column, value);
        }

        public void ColumnMetadata(IList<Column> columns)
        {
            Write((byte)0x81);
            Write((ushort)columns.Count);
            foreach (Column column in columns)
            {
                Write(0u);
                Write((ushort)1);
                WriteTypeInfo(column);
                WriteBVarChar(column.Name);
            }
        }

        public void Row(IList<Column> columns, object[] values)
        {
            Write((byte)0xD1);
            for (int i = 0; i < columns.Count; i++) WriteValue(columns[i], values[i]);
        }

        private void WriteTypeInfo(Column column)
        {
            switch (column.Type)
            {
                case SqlType.TinyInt: Write((byte)0x26); Write((byte)1); break;
                case SqlType.SmallInt: Write((byte)0x26); Write((byte)2); break;
                case SqlType.Int: Write((byte)0x26); Write((byte)4); break;
                case SqlType.BigInt: Write((byte)0x26); Write((byte)8); break;
                case SqlType.Bit: Write((byte)0x68); Write((byte)1); break;
                case SqlType.Decimal: Write((byte)0x6A); Write((byte)17); Write((byte)38); Write(column.Scale); break;
                case SqlType.DateTime: Write((byte)0x6F); Write((byte)8); break;
                default:
                    Write((byte)0xE7);
                    Write(column.Type == SqlType.NVarCharMax ? (ushort)0xFFFF : (ushort)8000);
                    Write(Tds.Collation);
                    break;
            }
        }

        private void WriteValue(Column column, object value)
        {
            if (value == null || value is DBNull)
            {
                if (column.Type == SqlType.NVarCharMax) Write(ulong.MaxValue);
                else if (column.Type == SqlType.NVarChar) Write((ushort)0xFFFF);
                else Write((byte)0);
                return;
            }
            switch (column.Type)
            {
                case SqlType.TinyInt: Write((byte)1); Write(Convert.ToByte(value)); break;
                case SqlType.SmallInt: Write((byte)2); Write(Convert.ToInt16(value)); break;
                case SqlType.Int: Write((byte)4); Write(Convert.ToInt32(value)); break;
                case SqlType.BigInt: Write((byte)8); Write(Convert.ToInt64(value)); break;
                case SqlType.Bit: Write((byte)1); Write((byte)(Convert.ToInt64(value) != 0 ? 1 : 0)); break;
                case SqlType.Decimal:
                    {
                        int[] bits = decimal.GetBits(Dialect.ToDecimal(value));
                        BigInteger mantissa = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | (uint)bits[0];
                        mantissa *= BigInteger.Pow(10, column.Scale - ((bits[3] >> 16) & 0xFF));
                        byte[] magnitude = new byte[16];
                        mantissa.TryWriteBytes(magnitude, out _, true);
                        Write((byte)17);
                        Write((byte)(bits[3] < 0 ? 0 : 1));
                        Write(magnitude);
                        break;
                    }
                case SqlType.DateTime:
                    {
                        DateTime t = Dialect.ToDateTime(value);
                        Write((byte)8);
                        Write((int)(t.Date - new DateTime(1900, 1, 1)).TotalDays);
                        Write((uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3));
                        break;
                    }
                default:
                    {
                        byte[] bytes = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                        if (column.Type == SqlType.NVarCharMax)
                        {
                            Write((ulong)bytes.Length);
                            if (bytes.Length > 0) { Write((uint)bytes.Length); Write(bytes); }
                            Write(0u);
                        }
                        else
                        {
                            Write((ushort)bytes.Length);
                            Write(bytes);
                        }
                        break;
                    }
            }
        }
    }
}
