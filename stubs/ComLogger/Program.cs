// A stand-in for a temperature/humidity logger on a serial port (CH340 adapter), the device
// COMCommand talks to. socat runs it on the far end of the pseudo-terminal it links as
// /dev/ttyUSB<n>: it reads COMCommand's frames on stdin and answers on stdout from its own
// memory, laid out as the connect reply (160-byte settings block, 100-byte extra block of the
// protocol-48 models), and from the records it holds.
//
// Arguments: [model code, default 42] [checksum|short <command code>]: the second pair spoils
// every answer to that command (last byte off by one, or one byte missing), as a noisy line would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

class ComLogger
{
    static readonly int[] ExtraBlockModels = { 61, 62, 63, 64, 80 };

    byte[] mem = new byte[260];
    List<short[]> records = new List<short[]>();
    double clockOffset = -3600;
    string fault;
    int faultCommand = -1;
    Stream output = Console.OpenStandardOutput();

    static void Main(string[] args)
    {
        ComLogger logger = new ComLogger(args.Length > 0 ? int.Parse(args[0]) : 42);
        if (args.Length > 2)
        {
            logger.fault = args[1];
            logger.faultCommand = int.Parse(args[2]);
        }
        logger.Serve(Console.OpenStandardInput());
    }

    int Model { get { return mem[3]; } }
    bool HasExtraBlock { get { return ExtraBlockModels.Contains(Model); } }
    int RecordLength { get { return Model == 40 || Model == 50 ? 2 : 4; } }
    int PacketRecords { get { return Model == 50 ? 500 : HasExtraBlock ? 200 : 100; } }
    int SettingsFrameLength { get { return HasExtraBlock ? 31 : 25; } }
    DateTime DeviceNow { get { return DateTime.Now.AddSeconds(clockOffset); } }
    int Interval { get { return mem[5] * 3600 + mem[6] * 60 + mem[7]; } }

    ComLogger(int model)
    {
        mem[0] = 85;
        mem[1] = 1;
        mem[3] = (byte)model;
        mem[4] = 12;
        mem[6] = 5;
        Put16(8, 300);
        Put16(10, -100);
        mem[19] = 2;
        Put16(153, 800);
        Put16(155, 200);
        Encoding.ASCII.GetBytes("Cold chain trip 7").CopyTo(mem, 38);
        Encoding.ASCII.GetBytes("RC00012345").CopyTo(mem, 138);
        mem[160] = 85;
        mem[166] = 49;
        for (int i = 0; i < 234; i++)
        {
            records.Add(new short[] { (short)(-50 + i * 7 % 400), (short)(300 + i * 3 % 500) });
        }
        PutTime(20, DeviceNow.AddSeconds(-records.Count * Interval));
    }

    void Put16(int at, int value)
    {
        mem[at] = (byte)(value >> 8);
        mem[at + 1] = (byte)value;
    }

    void PutTime(int at, DateTime t)
    {
        Put16(at, t.Year);
        mem[at + 2] = (byte)t.Month;
        mem[at + 3] = (byte)t.Day;
        mem[at + 4] = (byte)t.Hour;
        mem[at + 5] = (byte)t.Minute;
        mem[at + 6] = (byte)t.Second;
    }

    static byte Sum(IEnumerable<byte> bytes)
    {
        return (byte)bytes.Sum(b => b);
    }

    /// <summary>
    /// Reads frames: CC 00 cmd 00 sum, or 33 address cmd arg ... sum, whose length the command
    /// gives. A frame with a wrong sum or for another address gets no answer.
    /// </summary>
    void Serve(Stream input)
    {
        List<byte> buffer = new List<byte>();
        int b;
        while ((b = input.ReadByte()) >= 0)
        {
            buffer.Add((byte)b);
            if (buffer[0] != 0xCC && buffer[0] != 0x33)
            {
                buffer.Clear();
                continue;
            }
            if (buffer.Count < 3 || buffer.Count < FrameLength(buffer[0], buffer[2]))
            {
                continue;
            }
            byte[] frame = buffer.ToArray();
            buffer.Clear();
            if (frame[frame.Length - 1] == Sum(frame.Take(frame.Length - 1)) && (frame[0] == 0xCC || frame[1] == mem[1]))
            {
                Answer(frame);
            }
        }
    }

    int FrameLength(byte start, byte command)
    {
        if (start == 0xCC)
        {
            return 5;
        }
        switch (command)
        {
            case 4: return 6;
            case 5: return SettingsFrameLength;
            case 7: return 12;
            case 9: return 105;
            case 11: return 15;
            default: return 5;
        }
    }

    void Answer(byte[] frame)
    {
        int command = frame[2];
        if (frame[0] == 0xCC)
        {
            if (command == 10)
            {
                Send(command, Ack(165));
            }
            else if (command == 6)
            {
                Put16(29, records.Count);
                PutTime(31, DeviceNow);
                Send(command, Block(0, 160));
                PutTime(12, DeviceNow);
            }
            else if (command == 12 && HasExtraBlock)
            {
                PutStatistics();
                Send(command, Block(160, 100));
            }
            return;
        }
        switch (command)
        {
            case 1:
                byte[] count = new byte[11];
                count[0] = 85;
                count[1] = (byte)(records.Count >> 8);
                count[2] = (byte)records.Count;
                count[10] = Sum(count.Take(10));
                Send(command, count);
                break;
            case 2:
                Send(command, Packet(frame[3]));
                break;
            case 4:
                mem[3] = frame[4];
                Send(command, Ack(172));
                break;
            case 5:
                WriteSettings(frame);
                Send(command, Ack(160));
                break;
            case 7:
                clockOffset = (new DateTime(frame[4] * 256 + frame[5], frame[6], frame[7], frame[8], frame[9], frame[10]) - DateTime.Now).TotalSeconds;
                Send(command, Ack(163));
                break;
            case 8:
                if (mem[19] == 2)
                {
                    mem[19] = 1;
                }
                Send(command, Ack(170));
                break;
            case 9:
                Array.Copy(frame, 4, mem, 38, 100);
                Send(command, Ack(171));
                break;
            case 11:
                Array.Copy(frame, 4, mem, 138, 10);
                Send(command, Ack(167));
                break;
        }
    }

    byte[] Ack(byte code)
    {
        return new byte[] { 85, code, (byte)(85 + code) };
    }

    /// <summary>
    /// A block of memory with 85 in its first byte and the sum of the others in its last.
    /// </summary>
    byte[] Block(int at, int length)
    {
        byte[] block = mem.Skip(at).Take(length).ToArray();
        block[0] = 85;
        block[length - 1] = Sum(block.Take(length - 1));
        return block;
    }

    /// <summary>
    /// One header byte, the records of that packet (big-endian tenths, temperature then the second
    /// channel where the record has room) and the sum.
    /// </summary>
    byte[] Packet(int id)
    {
        List<byte> packet = new List<byte> { 85 };
        foreach (short[] r in records.Skip(id * PacketRecords).Take(PacketRecords))
        {
            packet.Add((byte)(r[0] >> 8));
            packet.Add((byte)r[0]);
            if (RecordLength == 4)
            {
                packet.Add((byte)(r[1] >> 8));
                packet.Add((byte)r[1]);
            }
        }
        packet.Add(Sum(packet));
        return packet.ToArray();
    }

    /// <summary>
    /// The settings frame (33 address 05 00 ...) goes to the places the connect reply shows them;
    /// new settings start a new trip, so the records are cleared and the logger waits to start.
    /// </summary>
    void WriteSettings(byte[] f)
    {
        Array.Copy(f, 4, mem, 5, 3);
        Array.Copy(f, 7, mem, 8, 4);
        mem[1] = f[11];
        mem[27] = f[12];
        mem[148] = f[13];
        mem[149] = f[14];
        mem[150] = f[15];
        mem[151] = f[16];
        mem[152] = f[17];
        Array.Copy(f, 18, mem, 153, 6);
        if (HasExtraBlock)
        {
            Array.Copy(f, 24, mem, 165, 3);
            Array.Copy(f, 27, mem, 188, 3);
        }
        records.Clear();
        mem[19] = (byte)(mem[148] > 0 ? 3 : 0);
    }

    /// <summary>
    /// Cycle total and maximum, minimum and average of both channels, in the extra block.
    /// </summary>
    void PutStatistics()
    {
        mem[168] = (byte)(records.Count >> 24);
        mem[169] = (byte)(records.Count >> 16);
        Put16(170, records.Count);
        for (int channel = 0; channel < 2 && records.Count > 0; channel++)
        {
            int at = channel == 0 ? 172 : 180;
            Put16(at, records.Max(r => r[channel]));
            Put16(at + 2, records.Min(r => r[channel]));
            Put16(at + 4, (int)Math.Round(records.Average(r => r[channel])));
        }
    }

    void Send(int command, byte[] reply)
    {
        if (command == faultCommand && fault == "checksum")
        {
            reply[reply.Length - 1]++;
        }
        int length = command == faultCommand && fault == "short" ? reply.Length - 1 : reply.Length;
        output.Write(reply, 0, length);
        output.Flush();
    }
}
