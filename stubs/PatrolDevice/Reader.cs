// Stand-in for the handheld patrol reader: its state and its answers to the serial commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace PatrolDeviceStandIn
{
    /// <summary>
    /// Records of one kind kept in a ring of slots 1..Capacity. End is the last slot written,
    /// Start the last slot collected (set by the break-point command), Loop tells that unread
    /// records were overwritten.
    /// </summary>
    class RecordRing
    {
        public readonly int Capacity;
        public readonly int EntrySize;
        public int Start;
        public int End;
        public bool Loop;
        private byte[][] slots;

        public RecordRing(int capacity, int entrySize)
        {
            Capacity = capacity;
            EntrySize = entrySize;
            Clear();
        }

        public void Clear()
        {
            slots = new byte[Capacity + 1][];
            Start = 0;
            End = 0;
            Loop = false;
        }

        private int Unread
        {
            get { return Loop ? Capacity : (End >= Start ? End - Start : Capacity - Start + End); }
        }

        /// <summary>
        /// Stores one entry; when all slots hold unread records it overwrites only if allowed.
        /// </summary>
        public bool Add(byte[] entry, bool overwrite)
        {
            if (Unread >= Capacity)
            {
                if (!overwrite)
                {
                    return false;
                }
                Loop = true;
            }
            End = End % Capacity + 1;
            slots[End] = entry;
            if (End == Start)
            {
                Loop = true;
            }
            return true;
        }

        /// <summary>
        /// The stored bytes of a slot; a slot never written reads as all 0xFF.
        /// </summary>
        public byte[] Get(int num)
        {
            if (slots[num] != null)
            {
                return slots[num];
            }
            byte[] empty = new byte[EntrySize];
            for (int i = 0; i < empty.Length; i++)
            {
                empty[i] = 0xFF;
            }
            return empty;
        }
    }

    class Reader
    {
        private const byte Flag = 0x7E;
        private const byte Escape = 0x7F;
        // Fixed facts of this reader.
        private static readonly DateTime FactoryDate = new DateTime(2016, 5, 20);
        private const string Version = "0102";

        private readonly object sync = new object();
        private readonly Action<byte[]> send;
        private readonly bool verbose;
        private readonly byte number;
        private TimeSpan clockOffset = TimeSpan.Zero;
        private byte powerHoldTime = 30;
        private byte lightHoldTime = 5;
        private byte storageWay = 0;
        private readonly RecordRing patrol;
        private readonly RecordRing system;
        private readonly int personCapacity;
        // Job number → 15-byte person entry (JobNum u16, CardNum u24, Name 10 bytes).
        private readonly SortedDictionary<int, byte[]> persons = new SortedDictionary<int, byte[]>();
        // Job number of the last person card presented; stored with the point cards that follow.
        private int currentJob;
        // Online card reading (01/0E): the mark to answer with, or null when not reading.
        private byte[] readingMark;
        private readonly List<byte> rx = new List<byte>();
        private bool inFrame;

        public Reader(byte number, int patrolCapacity, int systemCapacity, int personCapacity, bool verbose, Action<byte[]> send)
        {
            this.number = number;
            this.patrol = new RecordRing(patrolCapacity, 12);
            this.system = new RecordRing(systemCapacity, 8);
            this.personCapacity = personCapacity;
            this.verbose = verbose;
            this.send = send;
        }

        private DateTime Clock
        {
            get { return DateTime.Now + clockOffset; }
        }

        #region serial side
        /// <summary>
        /// Bytes from the program. Frames run from flag to flag; the body is un-escaped and
        /// checked against its checksum, broken frames are dropped.
        /// </summary>
        public void OnBytes(byte[] data, int count)
        {
            for (int i = 0; i < count; i++)
            {
                byte b = data[i];
                if (b == Flag)
                {
                    if (inFrame && rx.Count > 0)
                    {
                        byte[] body = Unescape(rx);
                        if (body != null && body.Length >= 7 && Sum(body, body.Length - 1) == body[body.Length - 1])
                        {
                            lock (sync)
                            {
                                Handle(body);
                            }
                        }
                    }
                    rx.Clear();
                    inFrame = true;
                }
                else if (inFrame)
                {
                    rx.Add(b);
                }
            }
        }

        private static byte[] Unescape(List<byte> raw)
        {
            List<byte> body = new List<byte>(raw.Count);
            for (int i = 0; i < raw.Count; i++)
            {
                if (raw[i] != Escape)
                {
                    body.Add(raw[i]);
                }
                else if (i + 1 < raw.Count && (raw[i + 1] == 0x01 || raw[i + 1] == 0x02))
                {
                    body.Add(raw[++i] == 0x01 ? Flag : Escape);
                }
                else
                {
                    return null;
                }
            }
            return body.ToArray();
        }

        private static byte Sum(byte[] bytes, int count)
        {
            int sum = 0;
            for (int i = 0; i < count; i++)
            {
                sum += bytes[i];
            }
            return (byte)(sum % 256);
        }

        /// <summary>
        /// Sends one frame with this reader's number and the given mark; every byte between the
        /// flags is escaped.
        /// </summary>
        private void Reply(byte[] mark, int cls, int cmd, List<byte> data)
        {
            List<byte> body = new List<byte> { number, mark[0], mark[1], (byte)cls, (byte)cmd, (byte)data.Count };
            body.AddRange(data);
            body.Add(Sum(body.ToArray(), body.Count));
            List<byte> frame = new List<byte> { Flag };
            foreach (byte b in body)
            {
                if (b == Flag || b == Escape)
                {
                    frame.Add(Escape);
                    frame.Add(b == Flag ? (byte)0x01 : (byte)0x02);
                }
                else
                {
                    frame.Add(b);
                }
            }
            frame.Add(Flag);
            Log("tx {0:X2}/{1:X2} {2}", cls, cmd, BitConverter.ToString(data.ToArray()));
            send(frame.ToArray());
        }

        private void Ack(byte[] mark)
        {
            Reply(mark, 0x21, 0x01, new List<byte>());
        }

        private void Handle(byte[] body)
        {
            byte addr = body[0];
            byte[] mark = { body[1], body[2] };
            int cls = body[3];
            int cmd = body[4];
            // DATA is what lies between LEN and CS; a sender may send fewer bytes than LEN says.
            byte[] data = new byte[body.Length - 7];
            Array.Copy(body, 6, data, 0, data.Length);
            Log("rx {0:X2} {1:X2}/{2:X2} {3}", addr, cls, cmd, BitConverter.ToString(data));
            // Requests go to address 00 or to this reader's number.
            if (addr != 0 && addr != number)
            {
                return;
            }
            switch ((cls << 8) | cmd)
            {
                case 0x0101: // search
                    Reply(mark, 0x31, 0x01, new List<byte> { number });
                    break;
                case 0x0188: // factory date, BCD YY MM DD
                    Reply(mark, 0x31, 0x88, new List<byte> { Bcd(FactoryDate.Year % 100), Bcd(FactoryDate.Month), Bcd(FactoryDate.Day) });
                    break;
                case 0x0104: // version, 4 ASCII characters
                    Reply(mark, 0x31, 0x04, new List<byte>(Encoding.ASCII.GetBytes(Version)));
                    break;
                case 0x0109:
                    Reply(mark, 0x31, 0x09, new List<byte> { powerHoldTime });
                    break;
                case 0x010B:
                    Reply(mark, 0x31, 0x0B, new List<byte> { lightHoldTime });
                    break;
                case 0x0107:
                    Reply(mark, 0x31, 0x07, new List<byte> { storageWay });
                    break;
                case 0x0201: // clock, BCD ss mm hh DD MM YY
                    DateTime now = Clock;
                    Reply(mark, 0x32, 0x01, new List<byte> { Bcd(now.Second), Bcd(now.Minute), Bcd(now.Hour), Bcd(now.Day), Bcd(now.Month), Bcd(now.Year % 100) });
                    break;
                case 0x01FE: // initialise: stored records and persons are cleared
                    patrol.Clear();
                    system.Clear();
                    persons.Clear();
                    currentJob = 0;
                    Ack(mark);
                    break;
                case 0x010A:
                    if (data.Length >= 1)
                    {
                        powerHoldTime = data[0];
                        Ack(mark);
                    }
                    break;
                case 0x010C:
                    if (data.Length >= 1)
                    {
                        lightHoldTime = data[0];
                        Ack(mark);
                    }
                    break;
                case 0x0106:
                    if (data.Length >= 1)
                    {
                        storageWay = data[0];
                        Ack(mark);
                    }
                    break;
                case 0x0202: // set clock; an invalid time is not acknowledged
                    try
                    {
                        DateTime set = new DateTime(2000 + FromBcd(data[5]), FromBcd(data[4]), FromBcd(data[3]), FromBcd(data[2]), FromBcd(data[1]), FromBcd(data[0]));
                        clockOffset = set - DateTime.Now;
                        Ack(mark);
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case 0x010E: // start online card reading: each card presented is sent as 31/0E
                    readingMark = mark;
                    break;
                case 0x010F:
                    readingMark = null;
                    Ack(mark);
                    break;
                case 0x0301: // person capacity and count
                    Reply(mark, 0x33, 0x01, new List<byte> { (byte)(personCapacity >> 8), (byte)personCapacity, (byte)(persons.Count >> 8), (byte)persons.Count });
                    break;
                case 0x0303:
                    SendPersons(mark);
                    break;
                case 0x0305: // upload: n u8 + n × 15 bytes, inserted or replaced by job number
                    if (data.Length >= 1)
                    {
                        for (int i = 0; i < data[0]; i++)
                        {
                            byte[] entry = new byte[15];
                            int from = 1 + i * 15;
                            if (from < data.Length)
                            {
                                Array.Copy(data, from, entry, 0, Math.Min(15, data.Length - from));
                            }
                            int job = (entry[0] << 8) | entry[1];
                            if (persons.ContainsKey(job) || persons.Count < personCapacity)
                            {
                                persons[job] = entry;
                            }
                        }
                        Ack(mark);
                    }
                    break;
                case 0x0306: // delete: n u16 + n × job number u16
                    if (data.Length >= 2)
                    {
                        int n = (data[0] << 8) | data[1];
                        for (int i = 0; i < n && 3 + i * 2 < data.Length; i++)
                        {
                            persons.Remove((data[2 + i * 2] << 8) | data[3 + i * 2]);
                        }
                        Ack(mark);
                    }
                    break;
                case 0x0401: // record pointers
                    List<byte> p = new List<byte>();
                    p.AddRange(U32(patrol.Capacity));
                    p.AddRange(U32(patrol.End));
                    p.AddRange(U32(patrol.Start));
                    p.Add(patrol.Loop ? (byte)1 : (byte)0);
                    p.AddRange(U16(system.Capacity));
                    p.AddRange(U16(system.End));
                    p.AddRange(U16(system.Start));
                    p.Add(system.Loop ? (byte)1 : (byte)0);
                    Reply(mark, 0x34, 0x01, p);
                    break;
                case 0x0406:
                    if (data.Length >= 9)
                    {
                        SendRecords(mark, data[0] == 1 ? patrol : system, data[0] == 1 ? 15 : 20, (int)ToU32(data, 1), (int)ToU32(data, 5));
                    }
                    break;
                case 0x0404: // break point: type u8, end u32; the records up to end count as collected
                    if (data.Length >= 5)
                    {
                        RecordRing ring = data[0] == 1 ? patrol : system;
                        int end = (int)ToU32(data, 1);
                        // After an overwrite the program reads the whole ring and sends capacity
                        // as end, so then everything up to the last slot written is collected.
                        if (ring.Loop)
                        {
                            ring.Start = ring.End;
                            ring.Loop = false;
                        }
                        else if (end >= 0 && end <= ring.Capacity)
                        {
                            ring.Start = end;
                        }
                        Ack(mark);
                    }
                    break;
            }
        }

        /// <summary>
        /// The person list: 33/03 packets of up to 16 persons (n u16 + n × 15 bytes), then F3/03
        /// with the total.
        /// </summary>
        private void SendPersons(byte[] mark)
        {
            List<byte[]> all = new List<byte[]>(persons.Values);
            for (int i = 0; i < all.Count; i += 16)
            {
                int n = Math.Min(16, all.Count - i);
                List<byte> d = new List<byte>(U16(n));
                for (int j = 0; j < n; j++)
                {
                    d.AddRange(all[i + j]);
                }
                Reply(mark, 0x33, 0x03, d);
            }
            Reply(mark, 0xF3, 0x03, new List<byte>(U16(all.Count)));
        }

        /// <summary>
        /// Records first..first+count-1: 34/06 packets of n u32 + n × (number u32 + entry), then
        /// F4/06 with the number of entries sent. Numbers outside 1..capacity are not sent.
        /// </summary>
        private void SendRecords(byte[] mark, RecordRing ring, int perPacket, int first, int count)
        {
            List<int> nums = new List<int>();
            for (long n = first; n < (long)first + count; n++)
            {
                if (n >= 1 && n <= ring.Capacity)
                {
                    nums.Add((int)n);
                }
            }
            for (int i = 0; i < nums.Count; i += perPacket)
            {
                int n = Math.Min(perPacket, nums.Count - i);
                List<byte> d = new List<byte>(U32(n));
                for (int j = 0; j < n; j++)
                {
                    d.AddRange(U32(nums[i + j]));
                    d.AddRange(ring.Get(nums[i + j]));
                }
                Reply(mark, 0x34, 0x06, d);
            }
            Reply(mark, 0xF4, 0x06, new List<byte>(U32(nums.Count)));
        }
        #endregion

        #region control side
        /// <summary>
        /// One line of the records file or of the control input:
        ///   patrol JOB yyyy-MM-dd HH:mm:ss STATUS CARD   store a patrol record
        ///   system STATUS yyyy-MM-dd HH:mm:ss            store a system record
        ///   person JOB CARD NAME                         store a person
        ///   collected patrol|system                      mark the stored records as collected
        ///   card NUMBER                                  present a card (see Present)
        /// Blank lines and lines starting with # are skipped. Returns false for a bad line.
        /// </summary>
        public bool Command(string line)
        {
            string[] f = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (f.Length == 0 || f[0].StartsWith("#"))
            {
                return true;
            }
            lock (sync)
            {
                try
                {
                    switch (f[0])
                    {
                        case "patrol":
                            DateTime pt = DateTime.ParseExact(f[2] + " " + f[3], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            return patrol.Add(PatrolEntry(int.Parse(f[1]), pt, byte.Parse(f[4]), int.Parse(f[5])), storageWay == 0);
                        case "system":
                            DateTime st = DateTime.ParseExact(f[2] + " " + f[3], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            return system.Add(new byte[] { byte.Parse(f[1]), (byte)(st.Year - 2000), (byte)st.Month, (byte)st.Day, (byte)st.Hour, (byte)st.Minute, (byte)st.Second, 0 }, storageWay == 0);
                        case "person":
                            int job = int.Parse(f[1]);
                            int card = int.Parse(f[2]);
                            // The name as the program sends it: UTF-8 (Mono's default encoding),
                            // zero-padded on the left to 10 bytes.
                            byte[] name = Encoding.UTF8.GetBytes(string.Join(" ", f, 3, f.Length - 3));
                            byte[] entry = new byte[15];
                            entry[0] = (byte)(job >> 8);
                            entry[1] = (byte)job;
                            entry[2] = (byte)(card >> 16);
                            entry[3] = (byte)(card >> 8);
                            entry[4] = (byte)card;
                            Array.Copy(name, 0, entry, 15 - Math.Min(10, name.Length), Math.Min(10, name.Length));
                            persons[job] = entry;
                            return true;
                        case "collected":
                            RecordRing ring = f[1] == "patrol" ? patrol : system;
                            ring.Start = ring.End;
                            ring.Loop = false;
                            return true;
                        case "card":
                            Present(int.Parse(f[1]));
                            return true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        /// <summary>
        /// A card held to the reader. During online reading it is sent to the program (31/0E,
        /// card u24, with the mark of the 01/0E request). Otherwise a person's card makes that
        /// person the current one, and any other card is stored as a patrol record of the current
        /// person at the reader's clock.
        /// </summary>
        private void Present(int card)
        {
            if (readingMark != null)
            {
                Reply(readingMark, 0x31, 0x0E, new List<byte> { (byte)(card >> 16), (byte)(card >> 8), (byte)card });
                return;
            }
            foreach (byte[] p in persons.Values)
            {
                if (((p[2] << 16) | (p[3] << 8) | p[4]) == card)
                {
                    currentJob = (p[0] << 8) | p[1];
                    return;
                }
            }
            patrol.Add(PatrolEntry(currentJob, Clock, 0, card), storageWay == 0);
        }
        #endregion

        private static byte[] PatrolEntry(int job, DateTime t, byte status, int card)
        {
            return new byte[] { (byte)(job >> 8), (byte)job, (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second, status, (byte)(card >> 16), (byte)(card >> 8), (byte)card };
        }

        private static byte Bcd(int value)
        {
            return (byte)(((value / 10) << 4) | (value % 10));
        }

        private static int FromBcd(byte b)
        {
            if ((b >> 4) > 9 || (b & 0x0F) > 9)
            {
                throw new FormatException();
            }
            return (b >> 4) * 10 + (b & 0x0F);
        }

        private static byte[] U32(int v)
        {
            return new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        }

        private static byte[] U16(int v)
        {
            return new byte[] { (byte)(v >> 8), (byte)v };
        }

        private static uint ToU32(byte[] d, int at)
        {
            return ((uint)d[at] << 24) | ((uint)d[at + 1] << 16) | ((uint)d[at + 2] << 8) | d[at + 3];
        }

        private void Log(string format, params object[] args)
        {
            if (verbose)
            {
                Console.Error.WriteLine(format, args);
            }
        }
    }
}
