// A stand-in for the USB logger: the one device of the replacement HidSharp assembly. It keeps
// its own configuration memory (block 0x03), statistics memory (block 0x05), records, shocks
// and location texts, records a reading every interval while it is logging, and answers the
// command frames of LanroVel's DataFactory from that state: 03/05 reads, 04 writes, 01 reads
// of records, shocks and locations, 02 location writes, C0 format/stop/start and 11 firmware
// packets. Frames start 33 CC; an answer repeats the 11 header bytes and puts its data at 11.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace HidSharp
{
    /// <summary>
    /// Answer rejects frames shorter than 12 bytes or lacking the 33 CC header. For any other frame
    /// it locks the instance, runs update, dispatches on bytes 4 and 5, then runs update again, so
    /// readings due by the simulated clock exist before a read and the counts and statistics
    /// include the command's effect. Readings are made lazily, not by a timer: update adds one for
    /// each interval elapsed since the start time stored at Statistics offset 8, until the capacity
    /// at Config offset 0x42 is reached. The simulated clock is clockBase plus the UTC time elapsed
    /// since clockSetAt, and a configuration write at address 0 resets both. Byte 63 of each answer
    /// holds the low byte of the sum of bytes 0 to 62.
    /// </summary>
    public class SimulatedLogger
    {
        public const int VendorID = 0x1A86;
        public const int ProductID = 0xE025;

        public static SimulatedLogger Current = new SimulatedLogger();

        public class Reading
        {
            public DateTime Time;
            public float Temp;
            public float Humi;
        }

        public readonly HidDevice Device;
        public bool PluggedIn = true;

        /// <summary>
        /// Input report length with the report id; a logger with shorter reports answers in
        /// pieces of that length.
        /// </summary>
        public int InputReportLength = 65;

        public readonly byte[] Config = new byte[0x200];
        public readonly byte[] Statistics = new byte[0x200];
        public readonly byte[] Locations = Enumerable.Repeat((byte)0xFF, 0x1000).ToArray();
        public readonly List<Reading> Records = new List<Reading>();
        public readonly List<KeyValuePair<int, float>> Shocks = new List<KeyValuePair<int, float>>();
        public readonly List<byte> Firmware = new List<byte>();

        private DateTime clockBase;
        private DateTime clockSetAt;

        // Configuration bytes the host cannot write: firmware, sensor fitted, state, how it
        // stopped, battery, read flag, counts, clock, protocol.
        private static readonly int[,] readOnly =
        {
            { 31, 0xFF }, { 33, 0x04 }, { 37, 0xFF }, { 38, 0x07 }, { 39, 0x0F }, { 0x3F, 0xFF },
            { 0x46, 0xFF }, { 0x47, 0xFF }, { 0x48, 0xFF }, { 0x49, 0xFF }, { 0x4A, 0xFF }, { 0x4B, 0xFF },
            { 0x5A, 0xFF }, { 0x5B, 0xFF }, { 0x88, 0xFF }, { 0x89, 0xFF }, { 0x8A, 0xFF }, { 0x8B, 0xFF },
            { 0x8C, 0xFF }, { 0x8D, 0xFF }, { 0x8E, 0xFF }, { 0x95, 0xFF }, { 0x96, 0xFF }, { 0x97, 0xFF }
        };

        /// <summary>
        /// A logger configured on this computer two hours ago, logging every minute since.
        /// </summary>
        public SimulatedLogger()
        {
            Device = new HidDevice(this);
            TimeSpan zone = TimeZoneInfo.Local.BaseUtcOffset;
            clockBase = DateTime.Now;
            clockSetAt = DateTime.UtcNow;
            put16(Config, 0, 0x3005);
            text(Config, 2, "EFI201000042", 12);
            text(Config, 16, "T0001", 13);
            Config[31] = 0x21;
            Config[32] = 1 | 1 << 3 | 1 << 4 | 1 << 6 | 1 << 7;
            Config[33] = 1 << 2 | 1 << 4;
            Config[35] = 11;
            Config[36] = (byte)((zone < TimeSpan.Zero ? 16 : 0) | Math.Abs(zone.Hours));
            Config[39] = 4;
            Config[47] = (byte)Math.Abs(zone.Minutes);
            put32(Config, 0x30 + 18, 16000);
            put16(Config, 0x30 + 28, 6);
            putValue(Config, 0x30 + 32, 300);
            putValue(Config, 0x30 + 34, 300);
            putValue(Config, 0x30 + 36, 30);
            putValue(Config, 0x30 + 38, 0);
            putValue(Config, 0x30 + 40, -300);
            putValue(Config, 0x60 + 16, 80);
            putValue(Config, 0x60 + 18, 20);
            Config[0x90 + 5] = 0x24;
            Config[0x90 + 7] = 1;
            text(Config, 0x98, "Demo shipment", 100);
            text(Config, 0xFD, "CFG-001", 12);
            text(Config, 0xFD + 36, "EFI-TH", 11);
            text(Config, 0x13C, "Cold room 3", 25);
            DateTime configured = Clock.AddHours(-2);
            time(Config, 40, configured);
            start(configured.AddMinutes(1));
        }

        private DateTime Clock
        {
            get { return clockBase + (DateTime.UtcNow - clockSetAt); }
        }

        public int State { get { return Config[37]; } }
        public int Interval { get { return 10 * (Config[0x30 + 28] * 256 + Config[0x30 + 29]); } }
        public string SerialNumber { get { return Encoding.ASCII.GetString(Config, 2, 12); } }

        private void start(DateTime at)
        {
            Config[37] = 7;
            Config[38] &= 0xF8;
            time(Statistics, 8, at);
        }

        /// <summary>
        /// Takes the readings due up to now, then brings the counts and the statistics up to
        /// date.
        /// </summary>
        private void update()
        {
            DateTime now = Clock;
            if (State == 2 && (Config[32] & 7) == 0)
            {
                start(now);
            }
            if (State == 2 && (Config[32] & 7) == 2 && readTime(Config, 0x30) <= now)
            {
                start(readTime(Config, 0x30));
            }
            int capacity = (int)get32(Config, 0x30 + 18);
            while (State == 7 && readTime(Statistics, 8).AddSeconds((double)Interval * Records.Count) <= now)
            {
                if (Records.Count >= capacity)
                {
                    Config[37] = 9;
                    Config[38] = (byte)(Config[38] & 0xF8 | 3);
                    break;
                }
                int i = Records.Count;
                Records.Add(new Reading
                {
                    Time = readTime(Statistics, 8).AddSeconds((double)Interval * i),
                    Temp = (float)Math.Round(12 + 20 * Math.Sin(i / 9.0), 1),
                    Humi = (float)Math.Round(55 + 15 * Math.Cos(i / 11.0), 1)
                });
            }
            put32(Config, 0x30 + 22, Records.Count);
            time(Config, 0x88, now);
            put16(Statistics, 30, Shocks.Count);
            statistics();
        }

        private void statistics()
        {
            Array.Clear(Statistics, 0x70, 0x110);
            for (int i = 0x70; i < 0x80; i++) Statistics[i] = 0xFF;
            if (Records.Count == 0)
            {
                return;
            }
            long elapsed = (long)(Records[Records.Count - 1].Time - Records[0].Time).TotalSeconds;
            put32(Statistics, 0x80, elapsed);
            put16(Statistics, 0x84, Records.Count);
            summary(0x80 + 16, r => r.Temp);
            summary(0xB0, r => r.Humi);
            // Mean kinetic temperature with ΔH/R = 10000 K.
            double mkt = 10000 / -Math.Log(Records.Average(r => Math.Exp(-10000 / (r.Temp + 273.15)))) - 273.15;
            putValue(Statistics, 0x80 + 34, (float)mkt);
            float upper = value(Config, 0x30 + 36), lower = value(Config, 0x30 + 38);
            float upperHumi = value(Config, 0x60 + 16), lowerHumi = value(Config, 0x60 + 18);
            long pastTemp = alarm(0xE0 + 16, r => r.Temp > upper) + alarm(0x110, r => r.Temp < lower);
            long pastHumi = alarm(0x140, r => r.Humi > upperHumi) + alarm(0x140 + 32, r => r.Humi < lowerHumi);
            put32(Statistics, 0xE0 + 41, elapsed - pastTemp);
            put32(Statistics, 0x140 + 25, elapsed - pastHumi);
            Reading first = Records.FirstOrDefault(r => r.Temp > upper || r.Temp < lower);
            if (first != null) record(Statistics, 0x70, first);
            first = Records.FirstOrDefault(r => r.Humi > upperHumi || r.Humi < lowerHumi);
            if (first != null) record(Statistics, 0x78, first);
        }

        /// <summary>
        /// Highest, lowest (each with its time) and mean value.
        /// </summary>
        private void summary(int at, Func<Reading, float> of)
        {
            Reading max = Records.OrderByDescending(of).First(), min = Records.OrderBy(of).First();
            putValue(Statistics, at, of(max));
            shortTime(Statistics, at + 2, max.Time);
            putValue(Statistics, at + 8, of(min));
            shortTime(Statistics, at + 10, min.Time);
            putValue(Statistics, at + 16, (float)Math.Round(Records.Average(of), 1));
        }

        /// <summary>
        /// Status, time past the limit and number of events of one alarm; gives the time past.
        /// </summary>
        private long alarm(int at, Func<Reading, bool> past)
        {
            int count = Records.Count(past);
            int events = Records.Where((r, i) => past(r) && (i == 0 || !past(Records[i - 1]))).Count();
            long total = (long)count * Interval;
            Statistics[at] = (byte)(count > 0 ? 1 : 0);
            put32(Statistics, at + 9, total);
            put16(Statistics, at + 13, events);
            return total;
        }

        /// <summary>
        /// The answer to one command frame, or null for what is no frame.
        /// </summary>
        public byte[] Answer(byte[] frame)
        {
            if (frame.Length < 12 || frame[0] != 0x33 || frame[1] != 0xCC)
            {
                return null;
            }
            lock (this)
            {
                update();
                byte[] answer = new byte[64];
                Array.Copy(frame, answer, 11);
                int address = frame[7] * 256 + frame[8];
                int count = frame[9] * 256 + frame[10];
                switch (frame[4] * 256 + frame[5])
                {
                    case 0x0300:
                        Array.Copy(Config, address, answer, 11, frame[10]);
                        break;
                    case 0x0500:
                        Array.Copy(Statistics, address, answer, 11, frame[10]);
                        break;
                    case 0x0400:
                        write(address, frame, frame[10]);
                        break;
                    case 0x0100:
                        readRecords(frame[9] * 65536 + address, frame[10], answer);
                        break;
                    case 0x0102:
                        for (int i = 0; i < count && address + i < Shocks.Count; i++)
                        {
                            put16(answer, 11 + i * 4, Shocks[address + i].Key);
                            put16(answer, 13 + i * 4, (int)Math.Round(Shocks[address + i].Value * 10));
                        }
                        break;
                    case 0x0103:
                        Array.Copy(Locations, address, answer, 11, Math.Min(count, 48));
                        break;
                    case 0x0203:
                        Array.Copy(frame, 11, Locations, address, count);
                        Statistics[17] = (byte)Math.Max(Statistics[17], address / 256 + 1);
                        break;
                    case 0xC002:
                        format();
                        answer[11] = 1;
                        break;
                    case 0xC003:
                        answer[11] = (byte)(State == 7 ? 1 : 0);
                        if (State == 7)
                        {
                            Config[37] = 9;
                            Config[38] = (byte)(Config[38] & 0xF8 | 2);
                        }
                        break;
                    case 0xC007:
                        // Waiting for its start, or stopped with repeated start allowed.
                        answer[11] = (byte)(State == 2 || State == 9 && (Config[32] & 1 << 6) != 0 ? 1 : 0);
                        if (answer[11] == 1)
                        {
                            Records.Clear();
                            start(Clock);
                        }
                        break;
                    case 0x1101:
                        Firmware.Clear();
                        answer[11] = 1;
                        break;
                    case 0x1102:
                        Firmware.AddRange(frame.Skip(15).Take(frame[13] * 256 + frame[14]));
                        answer[11] = 1;
                        break;
                    case 0x1103:
                        answer[11] = 1;
                        break;
                }
                update();
                int sum = 0;
                for (int i = 0; i < 63; i++) sum += answer[i];
                answer[63] = (byte)sum;
                return answer;
            }
        }

        /// <summary>
        /// A configuration write; a write of the first block also sets the clock to the time it
        /// carries (bytes 40 to 46).
        /// </summary>
        private void write(int address, byte[] frame, int count)
        {
            byte[] kept = (byte[])Config.Clone();
            Array.Copy(frame, 11, Config, address, Math.Min(count, frame.Length - 11));
            for (int i = 0; i < readOnly.GetLength(0); i++)
            {
                int a = readOnly[i, 0], mask = readOnly[i, 1];
                Config[a] = (byte)(Config[a] & ~mask | kept[a] & mask);
            }
            if (address == 0)
            {
                clockBase = readTime(Config, 40);
                clockSetAt = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Clears the records and the statistics; the logger then waits for its start (an
        /// immediate start begins at once).
        /// </summary>
        private void format()
        {
            Records.Clear();
            Shocks.Clear();
            Array.Clear(Statistics, 0, Statistics.Length);
            Config[37] = 2;
            Config[0x3F] = 0;
        }

        private void readRecords(int first, int count, byte[] answer)
        {
            for (int j = 0; j < count && 11 + j * 8 + 8 <= 63; j++)
            {
                if (first + j < Records.Count)
                {
                    record(answer, 11 + j * 8, Records[first + j]);
                }
                else
                {
                    for (int k = 0; k < 8; k++) answer[11 + j * 8 + k] = 0xFF;
                }
            }
            if (first + count >= Records.Count)
            {
                Config[0x3F] = 1;
            }
        }

        /// <summary>
        /// One 8-byte record: flags and signs, second, year and month, day, hour, temperature and
        /// humidity in tenths.
        /// </summary>
        private static void record(byte[] to, int at, Reading r)
        {
            int t = (int)Math.Round(Math.Abs(r.Temp) * 10), h = (int)Math.Round(Math.Abs(r.Humi) * 10);
            DateTime d = r.Time;
            to[at] = (byte)((r.Temp < 0 ? 1 << 3 : 0) | (r.Humi < 0 ? 1 << 6 : 0));
            to[at + 1] = (byte)(d.Second << 2);
            to[at + 2] = (byte)(d.Year % 100 | (d.Month & 1) << 7);
            to[at + 3] = (byte)(d.Month >> 1 | d.Day << 3);
            to[at + 4] = (byte)(d.Hour | (t & 7) << 5);
            to[at + 5] = (byte)(t >> 3);
            to[at + 6] = (byte)(d.Minute | (h & 3) << 6);
            to[at + 7] = (byte)(h >> 2);
        }

        private static void put16(byte[] to, int at, long v)
        {
            to[at] = (byte)(v >> 8);
            to[at + 1] = (byte)v;
        }

        private static void put32(byte[] to, int at, long v)
        {
            put16(to, at, v >> 16);
            put16(to, at + 2, v);
        }

        private static long get32(byte[] from, int at)
        {
            return ((long)from[at] << 24) + (from[at + 1] << 16) + (from[at + 2] << 8) + from[at + 3];
        }

        /// <summary>
        /// Values are tenths with the sign in bit 15.
        /// </summary>
        private static void putValue(byte[] to, int at, float v)
        {
            put16(to, at, (int)Math.Round(Math.Abs(v) * 10) | (v < 0 ? 0x8000 : 0));
        }

        private static float value(byte[] from, int at)
        {
            int v = from[at] * 256 + from[at + 1];
            return (v & 0x7FFF) / 10F * (v >= 0x8000 ? -1 : 1);
        }

        private static void text(byte[] to, int at, string s, int length)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            Array.Copy(bytes, 0, to, at, Math.Min(bytes.Length, length));
        }

        /// <summary>
        /// Year in the century, month, day of week, day, hour, minute, second.
        /// </summary>
        private static void time(byte[] to, int at, DateTime d)
        {
            bytes(to, at, d.Year % 100, d.Month, (int)d.DayOfWeek, d.Day, d.Hour, d.Minute, d.Second);
        }

        private static DateTime readTime(byte[] from, int at)
        {
            return new DateTime(2000 + from[at], from[at + 1], from[at + 3], from[at + 4], from[at + 5], from[at + 6]);
        }

        /// <summary>
        /// Year in the century, month, day, hour, minute, second.
        /// </summary>
        private static void shortTime(byte[] to, int at, DateTime d)
        {
            bytes(to, at, d.Year % 100, d.Month, d.Day, d.Hour, d.Minute, d.Second);
        }

        private static void bytes(byte[] to, int at, params int[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                to[at + i] = (byte)values[i];
            }
        }
    }
}
