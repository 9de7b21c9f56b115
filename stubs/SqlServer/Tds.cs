// Stands in for SQL Server: one client connection, speaking TDS 7.4 as System.Data.SqlClient does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServer
{
    class Tds
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        readonly TcpClient client;
        readonly Stream net;
        int packetSize = 4096;
        string language = Sql.DefaultLanguage;

        public Tds(TcpClient client)
        {
            this.client = client;
            net = client.GetStream();
        }

        public void Serve()
        {
            try
            {
                using (client)
                    for (byte type, status; Receive(out type, out status) is byte[] msg;)
                    {
                        if ((status & 0x08) != 0)
                            language = Sql.DefaultLanguage;
                        var reply = new MemoryStream();
                        var w = new BinaryWriter(reply);
                        try
                        {
                            switch (type)
                            {
                                case 0x12: PreLogin(w); break;
                                case 0x10: Login(msg, w); break;
                                case 0x01: Batch(msg, w); break;
                                case 0x03: Rpc(msg, w); break;
                                case 0x06: Done(w, 0xFD, 0x20, 0); break;
                                default: throw new NotSupportedException("TDS message type " + type + " is not supported");
                            }
                        }
                        catch (Exception e) when (!(e is IOException))
                        {
                            reply.SetLength(0);
                            Error(w, e.Message);
                            Done(w, 0xFD, 2, 0);
                        }
                        Send(reply.ToArray());
                    }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("connection closed: " + e.Message);
            }
        }

        byte[] Receive(out byte type, out byte status)
        {
            var msg = new MemoryStream();
            var head = new byte[8];
            type = status = 0;
            do
            {
                if (!Fill(head))
                    return null;
                type = head[0];
                status |= head[1];
                var body = new byte[(head[2] << 8 | head[3]) - 8];
                if (!Fill(body))
                    return null;
                msg.Write(body, 0, body.Length);
            } while ((head[1] & 1) == 0);
            return msg.ToArray();
        }

        bool Fill(byte[] buffer)
        {
            for (int at = 0, n; at < buffer.Length; at += n)
                if ((n = net.Read(buffer, at, buffer.Length - at)) == 0)
                    return false;
            return true;
        }

        void Send(byte[] data)
        {
            byte id = 1;
            for (int at = 0; ; id++)
            {
                int n = Math.Min(packetSize - 8, data.Length - at);
                bool last = at + n == data.Length;
                var packet = new byte[n + 8];
                packet[0] = 4;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = id;
                Buffer.BlockCopy(data, at, packet, 8, n);
                net.Write(packet, 0, packet.Length);
                at += n;
                if (last)
                    break;
            }
        }

        // Options VERSION, ENCRYPTION (not supported), INSTOPT and MARS, then their values.
        static void PreLogin(BinaryWriter w)
        {
            w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 2, 0, 0 });
        }

        void Login(byte[] msg, BinaryWriter w)
        {
            packetSize = BitConverter.ToInt32(msg, 8);
            string db = Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, 68), BitConverter.ToUInt16(msg, 70) * 2);
            EnvChange(w, 1, db == "" ? "master" : db, "master");
            Token(w, 0xE3, x => { x.Write((byte)7); x.Write((byte)5); x.Write(Collation); x.Write((byte)0); });
            EnvChange(w, 4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            Token(w, 0xAD, x => { x.Write((byte)1); x.Write(new byte[] { 0x74, 0, 0, 4 }); Name(x, "SQL Server stand-in"); x.Write(new byte[] { 11, 0, 0, 0 }); });
            Done(w, 0xFD, 0, 0);
        }

        void Batch(byte[] msg, BinaryWriter w)
        {
            int headers = BitConverter.ToInt32(msg, 0);
            Run(w, Encoding.Unicode.GetString(msg, headers, msg.Length - headers), new KeyValuePair<string, object>[0], false);
        }

        void Rpc(byte[] msg, BinaryWriter w)
        {
            var r = new BinaryReader(new MemoryStream(msg));
            r.ReadBytes(r.ReadInt32() - 4);
            int n = r.ReadUInt16();
            string proc = n == 0xFFFF ? "#" + r.ReadUInt16() : Text(r, n);
            r.ReadUInt16();
            var ps = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < msg.Length)
                ps.Add(Param(r));
            if (proc != "#10" && !proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("only sp_executesql is supported, not " + proc);
            Run(w, (string)ps[0].Value, ps.Skip(2), true);
        }

        static KeyValuePair<string, object> Param(BinaryReader r)
        {
            string name = Text(r, r.ReadByte());
            r.ReadByte();
            byte type = r.ReadByte();
            object v = null;
            if (type == 0xE7 || type == 0x63)
            {
                int max = type == 0x63 ? r.ReadInt32() : r.ReadUInt16();
                r.ReadBytes(5);
                if (max == 0xFFFF)
                    v = Plp(r);
                else
                {
                    int n = type == 0x63 ? r.ReadInt32() : r.ReadUInt16();
                    if (n != -1 && n != 0xFFFF)
                        v = Text(r, n / 2);
                }
                return new KeyValuePair<string, object>(name, v);
            }
            if (Array.IndexOf(new byte[] { 0x26, 0x6D, 0x68, 0x6F, 0x6A, 0x6C }, type) < 0)
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not supported");
            r.ReadByte();
            int scale = type == 0x6A || type == 0x6C ? r.ReadBytes(2)[1] : 0;
            int len = r.ReadByte();
            if (len > 0)
                switch (type)
                {
                    case 0x26: v = len == 1 ? r.ReadByte() : len == 2 ? r.ReadInt16() : len == 4 ? r.ReadInt32() : r.ReadInt64(); break;
                    case 0x6D: v = len == 4 ? r.ReadSingle() : r.ReadDouble(); break;
                    case 0x68: v = r.ReadByte() != 0 ? 1L : 0L; break;
                    case 0x6F: v = Sql.Format(Epoch.AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() / 0.3))); break;
                    default:
                        bool negative = r.ReadByte() == 0;
                        var b = r.ReadBytes(len - 1).Concat(new byte[16]).ToArray();
                        v = (double)new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), negative, (byte)scale);
                        break;
                }
            return new KeyValuePair<string, object>(name, v);
        }

        static string Plp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue)
                return null;
            var text = new MemoryStream();
            for (int n; (n = r.ReadInt32()) > 0;)
                text.Write(r.ReadBytes(n), 0, n);
            return Encoding.Unicode.GetString(text.ToArray());
        }

        static string Text(BinaryReader r, int chars)
        {
            return Encoding.Unicode.GetString(r.ReadBytes(chars * 2));
        }

        // Runs each statement of a batch (or of sp_executesql) and stops at the first failing one.
        void Run(BinaryWriter w, string sql, IEnumerable<KeyValuePair<string, object>> ps, bool rpc)
        {
            byte done = (byte)(rpc ? 0xFF : 0xFD);
            bool failed = false;
            lock (Sql.Db)
                foreach (var st in Sql.Split(sql))
                    try
                    {
                        var culture = Sql.Language(st);
                        if (culture != null)
                        {
                            language = culture;
                            Done(w, done, 1, 0);
                            continue;
                        }
                        using (var cmd = new SqliteCommand(Sql.Translate(st, language), Sql.Db))
                        {
                            foreach (var p in ps)
                                cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                            using (var r = cmd.ExecuteReader())
                                if (r.FieldCount > 0)
                                    Done(w, done, 0x11, Result(w, r));
                                else
                                    Done(w, done, Sql.Changes(st) ? 0x11 : 1, Math.Max(0, r.RecordsAffected));
                        }
                    }
                    catch (Exception e)
                    {
                        Error(w, e is SqliteException ? e.Message.Substring(e.Message.IndexOf('\n') + 1) : e.Message);
                        failed = true;
                        break;
                    }
            if (rpc)
            {
                w.Write((byte)0x79);
                w.Write(0);
            }
            Done(w, (byte)(rpc ? 0xFE : 0xFD), failed ? 2 : 0, 0);
        }

        // A column's type: its declared one, else the one its values share (integers that fit
        // are int, stored datetimes are datetime, mixed numbers are float, anything else text).
        static int Result(BinaryWriter w, SqliteDataReader r)
        {
            int n = r.FieldCount;
            var types = Enumerable.Range(0, n).Select(i => r.GetDataTypeName(i) == "" ? null : Kind(r.GetFieldType(i))).ToArray();
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[n];
                r.GetValues(row);
                rows.Add(row);
            }
            var kinds = new char[n];
            w.Write((byte)0x81);
            w.Write((ushort)n);
            for (int i = 0; i < n; i++)
            {
                var t = types[i];
                foreach (var row in rows)
                    if (!(row[i] is DBNull))
                    {
                        var vt = row[i] is string s && Sql.IsDate(s) ? typeof(DateTime) : Kind(row[i].GetType());
                        t = t == null || t == vt ? vt : t == typeof(long) && vt == typeof(double) || t == typeof(double) && vt == typeof(long) ? typeof(double) : typeof(string);
                    }
                kinds[i] = t == typeof(double) ? 'f' : t == typeof(bool) ? 'b' : t == typeof(DateTime) ? 'd'
                    : t == typeof(string) ? (rows.Any(row => row[i] is string s && s.Length > 4000) ? 'p' : 's')
                    : rows.All(row => row[i] is DBNull || Convert.ToInt64(row[i]) == (int)Convert.ToInt64(row[i])) ? 'i' : 'l';
                w.Write(0);
                w.Write((ushort)1);
                switch (kinds[i])
                {
                    case 'i': w.Write(new byte[] { 0x26, 4 }); break;
                    case 'l': w.Write(new byte[] { 0x26, 8 }); break;
                    case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                    case 'b': w.Write(new byte[] { 0x68, 1 }); break;
                    case 'd': w.Write(new byte[] { 0x6F, 8 }); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)(kinds[i] == 'p' ? 0xFFFF : 8000)); w.Write(Collation); break;
                }
                var name = r.GetName(i);
                Name(w, name.Length > 128 ? name.Substring(0, 128) : name);
            }
            foreach (var row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < n; i++)
                    Value(w, kinds[i], row[i]);
            }
            return rows.Count;
        }

        static Type Kind(Type t)
        {
            return t == typeof(int) || t == typeof(short) || t == typeof(byte) ? typeof(long) : t == typeof(float) || t == typeof(decimal) ? typeof(double) : t;
        }

        static void Value(BinaryWriter w, char kind, object v)
        {
            if (v is DBNull)
            {
                if (kind == 's')
                    w.Write((ushort)0xFFFF);
                else if (kind == 'p')
                    w.Write(ulong.MaxValue);
                else
                    w.Write((byte)0);
                return;
            }
            switch (kind)
            {
                case 'i': w.Write((byte)4); w.Write(Convert.ToInt32(v)); break;
                case 'l': w.Write((byte)8); w.Write(Convert.ToInt64(v)); break;
                case 'f': w.Write((byte)8); w.Write(Convert.ToDouble(v, CultureInfo.InvariantCulture)); break;
                case 'b': w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(v) ? 1 : 0)); break;
                case 'd':
                    var d = v is DateTime dt ? dt : Sql.Date(v).Value;
                    w.Write((byte)8);
                    w.Write((d.Date - Epoch).Days);
                    w.Write((uint)Math.Min(25919999, Math.Round(d.TimeOfDay.Ticks * 3e-5)));
                    break;
                default:
                    var b = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                    if (kind == 's')
                        w.Write((ushort)b.Length);
                    else
                    {
                        w.Write((ulong)b.Length);
                        if (b.Length > 0)
                            w.Write(b.Length);
                    }
                    w.Write(b);
                    if (kind == 'p')
                        w.Write(0);
                    break;
            }
        }

        static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
        {
            var data = new MemoryStream();
            body(new BinaryWriter(data));
            w.Write(token);
            w.Write((ushort)data.Length);
            w.Write(data.ToArray());
        }

        static void Name(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        static void EnvChange(BinaryWriter w, byte type, string now, string before)
        {
            Token(w, 0xE3, x => { x.Write(type); Name(x, now); Name(x, before); });
        }

        static void Error(BinaryWriter w, string message)
        {
            Token(w, 0xAA, x =>
            {
                x.Write(50000);
                x.Write((byte)1);
                x.Write((byte)16);
                x.Write((ushort)message.Length);
                x.Write(Encoding.Unicode.GetBytes(message));
                Name(x, "SqlServer");
                Name(x, "");
                x.Write(1);
            });
        }

        static void Done(BinaryWriter w, byte token, int status, long count)
        {
            w.Write(token);
            w.Write((ushort)status);
            w.Write((ushort)0);
            w.Write(count);
        }
    }
}
