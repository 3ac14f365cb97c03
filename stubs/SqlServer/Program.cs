// Stand-in for Microsoft SQL Server, which can't run here. It listens on 127.0.0.1 only and
// speaks as much TDS 7.4 as a SqlClient needs to log in with SQL Server authentication and run
// a batch: PRELOGIN (no encryption), LOGIN7 (one login and password), SQL_BATCH. Each batch runs
// for real on an in-memory SQLite database built anew from a seed file of SQL, so an edited seed
// shows at the next batch.
//
// Usage: mono SqlServer.exe PORT LOGIN PASSWORD SEEDFILE
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("Usage: mono SqlServer.exe PORT LOGIN PASSWORD SEEDFILE");
                return 2;
            }

            // a seed that SQLite can't run stops the start
            TdsSession.OpenDatabase(args[3]).Dispose();

            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0], CultureInfo.InvariantCulture));
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1," + args[0]);

            while (true)
            {
                TdsSession session = new TdsSession(listener.AcceptTcpClient(), args[1], args[2], args[3]);
                Thread thread = new Thread(session.Run);
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }

    // One client connection: reads TDS messages and answers each.
    public class TdsSession
    {
        #region TDS constants

        private const byte PacketSqlBatch = 0x01;
        private const byte PacketReply = 0x04;
        private const byte PacketLogin7 = 0x10;
        private const byte PacketPrelogin = 0x12;
        private const int PacketSize = 4096;

        private const byte TokenColMetadata = 0x81;
        private const byte TokenError = 0xAA;
        private const byte TokenLoginAck = 0xAD;
        private const byte TokenRow = 0xD1;
        private const byte TokenEnvChange = 0xE3;
        private const byte TokenDone = 0xFD;

        private const byte TypeDateTimeN = 0x6F;
        private const byte TypeNVarChar = 0xE7;

        private const ushort DoneError = 0x0002;
        private const ushort DoneCount = 0x0010;

        // Latin1_General_CI_AS
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        #endregion

        private static readonly Regex UseLine = new Regex(@"^\s*use\s+\[?\w+\]?\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        private static readonly Regex Prefix = new Regex(@"master\.dbo\.|\[dbo\]\.", RegexOptions.IgnoreCase);
        private static readonly Regex DateText = new Regex(@"^\d{4}-\d{2}-\d{2}( \d{2}:\d{2}:\d{2}(\.\d+)?)?$");

        private TcpClient _Client;
        private NetworkStream _Stream;
        private string _Login;
        private string _Password;
        private string _SeedFile;
        private MemoryStream _Reply = new MemoryStream();

        public TdsSession(TcpClient client, string login, string password, string seedFile)
        {
            this._Client = client;
            this._Login = login;
            this._Password = password;
            this._SeedFile = seedFile;
        }

        public static SqliteConnection OpenDatabase(string seedFile)
        {
            SqliteConnection database = new SqliteConnection("Data Source=:memory:");
            database.Open();
            using (SqliteCommand seed = new SqliteCommand(File.ReadAllText(seedFile), database))
            {
                seed.ExecuteNonQuery();
            }
            return database;
        }

        public void Run()
        {
            using (this._Client)
            {
                try
                {
                    this._Stream = this._Client.GetStream();
                    byte type;
                    byte[] message;
                    while ((message = this.ReadMessage(out type)) != null)
                    {
                        if (type == PacketPrelogin)
                            this.AnswerPrelogin();
                        else if (type == PacketLogin7 && !this.AnswerLogin(message))
                            return;
                        else if (type == PacketSqlBatch)
                            this.AnswerBatch(message);
                    }
                }
                catch (IOException)
                {
                    // the client went away
                }
            }
        }

        #region Messages

        // A message is one or more packets; the last has the end-of-message bit in its status.
        private byte[] ReadMessage(out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!this.ReadExactly(header, 8))
                    return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                if (!this.ReadExactly(body, body.Length))
                    return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return message.ToArray();
            }
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = this._Stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }

        // Sends what has been written to the reply as packets of at most PacketSize bytes.
        private void SendReply()
        {
            byte[] data = this._Reply.ToArray();
            this._Reply.SetLength(0);
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + length >= data.Length;
                byte[] packet = new byte[length + 8];
                packet[0] = PacketReply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, length);
                this._Stream.Write(packet, 0, packet.Length);
                offset += length;
            }
            while (offset < data.Length);
        }

        #endregion

        #region Answers

        private void AnswerPrelogin()
        {
            // options VERSION, ENCRYPTION (not supported), INSTOPT (matched), MARS (off); then their data
            byte[][] options =
            {
                new byte[] { 13, 0, 0x07, 0xD0, 0, 0 },
                new byte[] { 0x02 },
                new byte[] { 0x00 },
                new byte[] { 0x00 },
            };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                this._Reply.WriteByte(tokens[i]);
                this.WriteUInt16BigEndian(offset);
                this.WriteUInt16BigEndian(options[i].Length);
                offset += options[i].Length;
            }
            this._Reply.WriteByte(0xFF);
            foreach (byte[] option in options)
                this._Reply.Write(option, 0, option.Length);
            this.SendReply();
        }

        // Checks the login and password of a LOGIN7 message; returns whether they were accepted.
        private bool AnswerLogin(byte[] login)
        {
            bool integrated = (login[25] & 0x80) != 0;
            string user = ReadLoginString(login, 40, false);
            string password = ReadLoginString(login, 44, true);

            if (integrated || user != this._Login || password != this._Password)
            {
                this.WriteError(18456, 14, "Login failed for user '" + user + "'.");
                this.WriteDone(DoneError, 0);
                this.SendReply();
                return false;
            }

            this.WriteEnvChange(1, "master", "master");

            this._Reply.WriteByte(TokenEnvChange);
            this.WriteUInt16(3 + Collation.Length);
            this._Reply.WriteByte(7);
            this._Reply.WriteByte((byte)Collation.Length);
            this._Reply.Write(Collation, 0, Collation.Length);
            this._Reply.WriteByte(0);

            byte[] program = Encoding.Unicode.GetBytes("SQL Server stand-in");
            this._Reply.WriteByte(TokenLoginAck);
            this.WriteUInt16(1 + 4 + 1 + program.Length + 4);
            this._Reply.WriteByte(1);
            this._Reply.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }, 0, 4);
            this._Reply.WriteByte((byte)(program.Length / 2));
            this._Reply.Write(program, 0, program.Length);
            this._Reply.Write(new byte[] { 13, 0, 0x07, 0xD0 }, 0, 4);

            string size = PacketSize.ToString(CultureInfo.InvariantCulture);
            this.WriteEnvChange(4, size, size);
            this.WriteDone(0, 0);
            this.SendReply();
            return true;
        }

        // Runs a batch on the SQLite database and answers with its rows, or with the error.
        private void AnswerBatch(byte[] batch)
        {
            int headersLength = BitConverter.ToInt32(batch, 0);
            string sql = Encoding.Unicode.GetString(batch, headersLength, batch.Length - headersLength);
            sql = Prefix.Replace(UseLine.Replace(sql, string.Empty), string.Empty);

            List<string> names = new List<string>();
            List<object[]> rows = new List<object[]>();
            try
            {
                using (SqliteConnection database = OpenDatabase(this._SeedFile))
                using (SqliteCommand command = new SqliteCommand(sql, database))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                        names.Add(reader.GetName(i));
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
            }
            catch (SqliteException e)
            {
                this.WriteError(102, 16, e.Message);
                this.WriteDone(DoneError, 0);
                this.SendReply();
                return;
            }

            if (names.Count > 0)
                this.WriteResult(names, rows);
            this.WriteDone(DoneCount, rows.Count);
            this.SendReply();
        }

        // Text goes out as NVARCHAR, dates as DATETIME: a column is of dates when all its values are
        // (a column with no value at all goes out as NVARCHAR).
        private void WriteResult(List<string> names, List<object[]> rows)
        {
            bool[] dates = new bool[names.Count];
            for (int i = 0; i < names.Count; i++)
            {
                bool any = false;
                dates[i] = true;
                foreach (object[] row in rows)
                {
                    if (row[i] == null || row[i] is DBNull)
                        continue;
                    any = true;
                    dates[i] = dates[i] && ToDate(row[i]) != null;
                }
                dates[i] = dates[i] && any;
            }

            this._Reply.WriteByte(TokenColMetadata);
            this.WriteUInt16(names.Count);
            for (int i = 0; i < names.Count; i++)
            {
                this._Reply.Write(new byte[] { 0, 0, 0, 0, 0x01, 0x00 }, 0, 6);
                if (dates[i])
                {
                    this._Reply.WriteByte(TypeDateTimeN);
                    this._Reply.WriteByte(8);
                }
                else
                {
                    this._Reply.WriteByte(TypeNVarChar);
                    this.WriteUInt16(8000);
                    this._Reply.Write(Collation, 0, Collation.Length);
                }
                this.WriteBVarChar(names[i]);
            }

            foreach (object[] row in rows)
            {
                this._Reply.WriteByte(TokenRow);
                for (int i = 0; i < row.Length; i++)
                {
                    bool isNull = row[i] == null || row[i] is DBNull;
                    if (dates[i] && isNull)
                    {
                        this._Reply.WriteByte(0);
                    }
                    else if (dates[i])
                    {
                        SqlDateTime value = new SqlDateTime(ToDate(row[i]).Value);
                        this._Reply.WriteByte(8);
                        this.WriteInt32(value.DayTicks);
                        this.WriteInt32(value.TimeTicks);
                    }
                    else if (isNull)
                    {
                        this.WriteUInt16(0xFFFF);
                    }
                    else
                    {
                        byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(row[i], CultureInfo.InvariantCulture));
                        this.WriteUInt16(text.Length);
                        this._Reply.Write(text, 0, text.Length);
                    }
                }
            }
        }

        #endregion

        #region Tokens

        private void WriteError(int number, byte severity, string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message);
            this._Reply.WriteByte(TokenError);
            this.WriteUInt16(4 + 1 + 1 + 2 + text.Length + 1 + 1 + 4);
            this.WriteInt32(number);
            this._Reply.WriteByte(1);
            this._Reply.WriteByte(severity);
            this.WriteUInt16(message.Length);
            this._Reply.Write(text, 0, text.Length);
            this._Reply.WriteByte(0);
            this._Reply.WriteByte(0);
            this.WriteInt32(1);
        }

        private void WriteEnvChange(byte type, string newValue, string oldValue)
        {
            this._Reply.WriteByte(TokenEnvChange);
            this.WriteUInt16(1 + 1 + 2 * newValue.Length + 1 + 2 * oldValue.Length);
            this._Reply.WriteByte(type);
            this.WriteBVarChar(newValue);
            this.WriteBVarChar(oldValue);
        }

        private void WriteDone(ushort status, long rowCount)
        {
            this._Reply.WriteByte(TokenDone);
            this.WriteUInt16(status);
            this.WriteUInt16(0xC1);
            this._Reply.Write(BitConverter.GetBytes(rowCount), 0, 8);
        }

        private void WriteBVarChar(string value)
        {
            byte[] text = Encoding.Unicode.GetBytes(value);
            this._Reply.WriteByte((byte)value.Length);
            this._Reply.Write(text, 0, text.Length);
        }

        private void WriteUInt16(int value)
        {
            this._Reply.WriteByte((byte)value);
            this._Reply.WriteByte((byte)(value >> 8));
        }

        private void WriteUInt16BigEndian(int value)
        {
            this._Reply.WriteByte((byte)(value >> 8));
            this._Reply.WriteByte((byte)value);
        }

        private void WriteInt32(int value)
        {
            this._Reply.Write(BitConverter.GetBytes(value), 0, 4);
        }

        #endregion

        // A LOGIN7 string: offset and length (in characters) at the given place; a password is
        // sent with each byte's halves swapped and XORed with 0xA5.
        private static string ReadLoginString(byte[] login, int place, bool password)
        {
            int offset = BitConverter.ToUInt16(login, place);
            int length = BitConverter.ToUInt16(login, place + 2) * 2;
            byte[] data = new byte[length];
            Buffer.BlockCopy(login, offset, data, 0, length);
            if (password)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    int b = data[i] ^ 0xA5;
                    data[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
                }
            }
            return Encoding.Unicode.GetString(data);
        }

        private static DateTime? ToDate(object value)
        {
            if (value is DateTime)
                return (DateTime)value;
            string text = value as string;
            DateTime date;
            if (text != null && DateText.IsMatch(text) &&
                DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return null;
        }
    }
}
