/*
 * Builds the fixed-layout USB packets used to talk to a data logger and decodes its replies into a
 * USBParameters object and record tables. Every packet starts with 0x33 0xCC, then a two-byte
 * big-endian packet length that counts the checksum, a command group byte, a subcommand byte and
 * address and count fields, followed by a checksum byte that holds the low eight bits of the sum
 * of all bytes before it. Configuration is read with the 18 requests from GetListForParameter,
 * whose replies ParseParameter expects in the same order, and GetListForSet writes the same
 * regions back from a Parameters object. Record replies go through the ListToDataTable methods,
 * which cut each packet into 6 or 12 records and pass a running timestamp by ref into the matching
 * ParseRecord method. The static FirstCalculateTime, LastRecord and LastPointIsAlarm carry state
 * from one packet to the next, so packets must be parsed in order, one table at a time.
 */
using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using LanroVel.Monitor;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using System.Windows;
namespace LanroVel.Devices.Usb
{
    /// <summary>
    /// 生成USB Command
    /// </summary>
    public  class DataFactory
    {
        public static int RecorderCapacity = 16000;
        /// <summary>
        /// Sets both how many read requests GetListForParameter builds and the exact number of
        /// replies ParseParameter accepts, so changing it changes both sides at once. Only indexes
        /// 0 to 17 have a request layout; any higher index falls to the default case and its packet
        /// stays all zero, checksum included.
        /// </summary>
        public static int readCFGPacketNumber = 18;

        /// <summary>
        /// Builds the same 12-byte read request as packet 0 of GetListForParameter;
        /// ParseSerialNumber decodes the serial characters from its reply. Worked checksum: 0x33 +
        /// 0xCC + 0x0C + 0x03 + 0x30 = 318, whose low byte 62 (0x3E) goes into byte 11.
        /// </summary>
        public static byte[] GetSerialNumberCommand()
        {
            int num = 0;
            byte[] buffer = new byte[0x40];
            buffer[0] = 0x33;
            buffer[1] = 0xcc;
            buffer[2] = 0x00;
            // Bytes 2 and 3 are the packet length counting the checksum byte: 0x000C is 12, so the
            // checksum sits at index 11 and the rest of the 64-byte buffer stays zero.
            buffer[3] = 0x0C;
            buffer[4] = 0x03;
            buffer[5] = 0x00;
            buffer[6] = 0x00;
            buffer[7] = 0x00;
            buffer[8] = 0x00;
            buffer[9] = 0x00;
            buffer[10] = 0x30;
            // Sums bytes 0 to 10 into an int; the cast below keeps only the low eight bits, so a
            // sum of 318 is sent as 62.
            for (int i = 0; i < 11; i++)
            {
                num += buffer[i];
            }
            buffer[11] = (byte)num;
            return buffer;
        }

        /// <summary>
        /// Builds the fixed list of configuration read requests, one 64-byte packet per index, each
        /// with its checksum at byte 11. ParseParameter reads field k of reply i from
        /// parameterList[i][11 + k], so reply i must stay at index i; reordering or removing a case
        /// shifts every field that ParseParameter decodes from later replies.
        /// </summary>
        public static List<byte[]> GetListForParameter()
        {
            List<byte[]> list = new List<byte[]>(readCFGPacketNumber);
            try
            {
                // Insert at index i while the list holds exactly i packets appends, so the list
                // index always equals the case number.
                for (int i = 0; i < readCFGPacketNumber; i++)
                {
                    byte[] item = new byte[64];
                    int num = 0;
                    switch (i)
                    {
                        // Packets 0 to 5 use group byte 0x03. Bytes 7 and 8 hold the start offset
                        // and bytes 9 and 10 the byte count, the same slots GetListForShock fills
                        // from startAdd and len, so packet 0 asks for 0x30 = 48 bytes from offset
                        // 0, which is the region item2 of GetListForSet writes.
                        case 0:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x03;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0x00;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        case 1:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x03;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0x30;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        case 2:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x03;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0x60;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        // Asks for only 8 bytes from offset 0x90; ParseParameter takes
                        // ProtocolVersion, FirmwareEncryptMode and the firmware update flag from
                        // this reply at bytes 16 to 18.
                        case 3:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x03;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0x90;
                            item[9] = 0x00;
                            item[10] = 0x08;
                            break;
                        // Reads 0x34 = 52 bytes from 0x98, and packet 5 continues at 0xCC = 0x98 +
                        // 0x34 with 48 more, so together they cover the 100 bytes of TravelDesc
                        // that ParseParameter rebuilds and that item5 and item6 of GetListForSet
                        // write.
                        case 4:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x03;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0x98;
                            item[9] = 0x00;
                            item[10] = 0x34;
                            break;
                        case 5:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x03;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0xcc;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        // Packets 6 to 14 switch the group byte to 0x05 and read a second region
                        // holding counters, statistics and alarm totals. The offsets are not in
                        // ascending order: packets 13 and 14 read 0x20 and 0x50 after 0x140, and
                        // ParseParameter relies on that list order, not on the offsets.
                        case 6:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x05;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0x00;
                            item[9] = 0x00;
                            item[10] = 0x20;
                            break;
                        case 7:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x05;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0x70;
                            item[9] = 0x00;
                            item[10] = 0x10;
                            break;
                        case 8:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x05;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0x80;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        case 9:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x05;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0xB0;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        case 10:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x05;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0xe0;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        // Byte 7 is the high byte of the offset, so this request starts at 0x0110.
                        case 11:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x05;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x01;
                            item[8] = 0x10;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        case 12:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x05;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x01;
                            item[8] = 0x40;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        case 13:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x05;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0x20;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        case 14:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x05;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0x50;
                            item[9] = 0x00;
                            item[10] = 0x20;
                            break;
                        // Back to group 0x03 at offset 0x012C; ParseParameter takes DeviceName
                        // from 16 bytes into this reply, which is offset 0x013C, the address item8
                        // of GetListForSet writes.
                        case 15:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x03;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x01;
                            item[8] = 0x2C;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        // Reads from 0xFD, where item7 of GetListForSet writes CfgCodeDesc and the
                        // optional model text; ParseParameter reads both from this reply.
                        case 16:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x03;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x00;
                            item[8] = 0xFD;
                            item[9] = 0x00;
                            item[10] = 0x30;
                            break;
                        // Reads 32 bytes from 0x15C, the staff text region that item9 of
                        // GetListForSet writes and that ParseParameter reads only for TracSafeMAX
                        // devices.
                        case 17:
                            item[0] = 0x33;
                            item[1] = 0xcc;
                            item[2] = 0x00;
                            item[3] = 0x0C;
                            item[4] = 0x03;
                            item[5] = 0x00;
                            item[6] = 0x00;
                            item[7] = 0x01;
                            item[8] = 0x5C;
                            item[9] = 0x00;
                            item[10] = 0x20;
                            break;
                        default:
                            break;
                    }
                    // Checksum of bytes 0 to 10; the cast to byte keeps the low eight bits of the
                    // sum.
                    for (int j = 0; j < 11; j++)
                    {
                        num += item[j];
                    }
                    item[11] = (byte)num;
                    list.Insert(i, item);
                }
                return list;
            }
            catch (Exception)
            {
                // Returns the packets built before any exception instead of throwing, so callers
                // may receive fewer than readCFGPacketNumber packets and ParseParameter would then
                // decode nothing.
                return list;
            }
        }

        /// <summary>
        /// Builds a record read request, group 0x01 and subcommand 0x00, in a 63-byte buffer. The
        /// start address is 24 bits wide: bytes 7 and 8 carry its low 16 bits in big-endian order
        /// and byte 9 its top 8 bits. Only the low eight bits of len are sent, so counts above 255
        /// wrap.
        /// </summary>
        public static byte[] GetListForRecord(int startAdd, int len)
        {
            try
            {
                int result = 0;
                byte[] item = new byte[63];
                item[0] = 0x33;
                item[1] = 0xcc;
                item[2] = 0x00;
                item[3] = 0x0C;
                item[4] = 0x01;
                item[5] = 0x00;
                item[6] = 0x00;
                // Worked example: startAdd 0x012345 gives 0x23 in byte 7, 0x45 in byte 8 and 0x01
                // in byte 9; the short cast keeps bits 8 to 15 for byte 7 even when bit 15 is set,
                // because the byte cast drops the sign-extended bits.
                item[7] = (byte)((short)startAdd >> 8);
                item[8] = (byte)startAdd;
                item[9] = (byte)((short)(startAdd >> 16));
                item[10] = (byte)len;
                // Index 11 is still zero while this loop runs, so summing 0 to 11 equals summing 0
                // to 10.
                for (int i = 0; i < 12; i++)
                {
                    result += item[i];
                }
                item[11] = (byte)result;
                return item;
            }
            catch (Exception ex)
            {
                // Shows the error to the user and returns an all-zero 63-byte buffer instead of
                // throwing.
                Message.ShowError("GetListForRecord: " + ex.Message);
                return new byte[63];
            }
        }

        /// <summary>
        /// Builds the eight write packets, group 0x04, that store a Parameters object on the
        /// device, in list order item2 to item9. The int in the tuple is 0 on success, 1 when any
        /// exception occurs, with the list holding only the packets finished before it, and 2 with
        /// a null list when a timed start is 60 seconds or less ahead of the device's local time.
        /// Each packet targets the same offset as one of the GetListForParameter requests, so
        /// ParseParameter reads the written fields back.
        /// </summary>
        public static Tuple<List<byte[]>, int> GetListForSet(Parameters item)
        {
            List<byte[]> list = new List<byte[]>();
            try
            {
                // Seven buffers are 64 bytes; item8 is 37 bytes because its packet length byte is
                // 0x25 = 37, with the checksum as its last byte.
                byte[] item2 = new byte[64];
                byte[] item3 = new byte[64];
                byte[] item4 = new byte[64];
                byte[] item5 = new byte[64];
                byte[] item6 = new byte[64];
                byte[] item7 = new byte[64];
                byte[] item8 = new byte[37];
                byte[] item9 = new byte[64];
                short num = 0;
                // Ten packed flag bytes, filled here and then copied to bytes 41 to 50 of item2;
                // array[1] and array[7] stay zero.
                byte[] array = new byte[10];
                // Each line clears the field with an AND mask, then ORs in the value shifted into
                // place. The value itself is not masked, so it must fit its field or it overwrites
                // neighbouring bits. array[0]: bits 0 to 3 ProductProperty, bit 4 illumination,
                // bit 5 shock, bit 7 cycle recording.
                array[0] = (byte)((array[0] & 0xf0) | item.ProductProperty);
                array[0] = (byte)((array[0] & 0xef) | (item.IlluminationValue << 4));
                array[0] = (byte)((array[0] & 0xdf) | (item.ShockAvailableValue << 5));
                array[0] = (byte)((array[0] & 0x7f) | (item.AllowCycleValue << 7));
                // array[2]: bits 0 to 2 start mode, bit 3 stop by button, bit 4 stop by software,
                // bit 6 repeated start, bit 7 pause allowed; ParseParameter reads the same bits
                // from byte 43 of reply 0.
                array[2] = (byte)((array[2] & 0xf8) | item.StartModelValue);
                array[2] = (byte)((array[2] & 0xf7) | (item.StopModeSetByButtonValue << 3));
                array[2] = (byte)((array[2] & 0xef) | (item.StopModeSetBySoftwareValue << 4));
                array[2] = (byte)((array[2] & 0xbf) | (item.RepeatedlyStartValue << 6));
                array[2] = (byte)((array[2] & 0x7f) | (item.PauseAllowValue << 7));
                // array[3] bit 0 password flag; bits 3 to 7 follow below after array[5], whose low
                // nibble takes the sensor type here and its high nibble LightValue later.
                array[3] = (byte)((array[3] & 0xfe) | item.PasswordAllowValue);
                array[5] = (byte)((array[5] & 0xf0) | item.SensorTypeValue);
                // array[3]: bit 3 temperature unit, bits 4 and 5 the temperature alarm mode, and
                // bits 6 and 7 are filled from the same AlarmModeTempValue again.
                array[3] = (byte)((array[3] & 0xf7) | (item.SensorTempUnitVAL << 3));
                array[3] = (byte)((array[3] & 0xcf) | (item.AlarmModeTempValue << 4));
                array[3] = (byte)((array[3] & 0x3f) | (item.AlarmModeTempValue << 6));
                // Builds the alarm-type bitmap in array[4]. Mode 0 sends 0, mode 1 sets only bit 2
                // (first upper) and bit 3 (first lower), mode 2 sets all eight bits. Any other
                // mode leaves the byte zero. ParseParameter uses the same bit order: bit 0
                // upper[2], bit 1 upper[1], bit 2 upper[0], bit 3 lower[0], bit 4 lower[1], bit 5
                // lower[2], bit 6 humidity upper, bit 7 humidity lower.
                if (item.AlarmModeTempValue == 0)
                {
                    array[4] = 0;
                }
                else if (item.AlarmModeTempValue == 1)
                {
                    array[4] = (byte)((array[4] & 0xfb) | (item.AlarmTypeUpperTempValue[0] << 2));
                    array[4] = (byte)((array[4] & 0xf7) | (item.AlarmTypeLowerTempValue[0] << 3));
                }
                else if (item.AlarmModeTempValue == 2)
                {
                    array[4] = (byte)((array[4] & 0xfe) | item.AlarmTypeUpperTempValue[2]);
                    array[4] = (byte)((array[4] & 0xfd) | (item.AlarmTypeUpperTempValue[1] << 1));
                    array[4] = (byte)((array[4] & 0xfb) | (item.AlarmTypeUpperTempValue[0] << 2));
                    array[4] = (byte)((array[4] & 0xf7) | (item.AlarmTypeLowerTempValue[0] << 3));
                    array[4] = (byte)((array[4] & 0xef) | (item.AlarmTypeLowerTempValue[1] << 4));
                    array[4] = (byte)((array[4] & 0xdf) | (item.AlarmTypeLowerTempValue[2] << 5));
                    array[4] = (byte)((array[4] & 0xbf) | (item.AlarmTypeUpperHumiValue[0] << 6));
                    array[4] = (byte)((array[4] & 0x7f) | (item.AlarmTypeLowerHumiValue[0] << 7));
                }
                string timeZone = item.TimeZoneDesc;
                // The current UTC time converted to the zone named by TimeZoneDesc; this becomes
                // the clock value written into bytes 51 to 57 of item2.
                DateTime timeForDevice = Public.CalculateTimeZoneTime(timeZone, DateTime.Now.ToUniversalTime());
                array[5] = (byte)((array[5] & 0x0f) | (item.LightValue << 4));
                // Only five bits are kept for the hour: 12 stays 12, while 33 would be sent as 1.
                array[6] = (byte)((array[6] & 0xe0) | (item.TimeZoneHour % 32));
                // array[8] bit 3 takes the temporary PDF flag; the next line masks with 0x0f,
                // which keeps that bit while the display time goes into bits 4 to 7.
                array[8] = (byte)((array[8] & 0xf7) | (item.TemporaryPdfValue << 3));
                array[8] = (byte)((array[8] & 0x0f) | (item.DisplayTimeValue << 4));
                // AND binds tighter than OR, so this reads (array[9] & 0xf0) | (BatteryValue &
                // 0xF): the battery value is cut to four bits before it is merged, and bit 4 then
                // takes the CSV flag.
                array[9] = (byte)((array[9] & 0xf0) | item.BatteryValue & 0xF);
                array[9] = (byte)((array[9] & 0xef) | (item.CsvAllowValue << 4));
                // Header of the first write packet: group 0x04, length 0x3C = 60 with the checksum
                // at byte 59, writing 0x30 bytes at offset 0, the same region read request 0
                // returns.
                item2[0] = 0x33;
                item2[1] = 0xcc;
                item2[2] = 0x00;
                item2[3] = 0x3C;
                item2[4] = 0x04;
                item2[5] = 0x00;
                item2[6] = 0x00;
                item2[7] = 0x00;
                item2[8] = 0x00;
                item2[9] = 0x00;
                item2[10] = 0x30;
                // Model number as a big-endian 16-bit value, then twelve serial characters.
                // SerialNum must have at least 12 characters or Substring throws and the method
                // returns status 1. Characters outside ASCII are sent as '?'.
                item2[11] = (byte)(item.ModelValue >> 8);
                item2[12] = (byte)item.ModelValue;
                item2[13] = (byte)ChrToAscII(item.SerialNum.Substring(0, 1));
                item2[14] = (byte)ChrToAscII(item.SerialNum.Substring(1, 1));
                item2[15] = (byte)ChrToAscII(item.SerialNum.Substring(2, 1));
                item2[16] = (byte)ChrToAscII(item.SerialNum.Substring(3, 1));
                item2[17] = (byte)ChrToAscII(item.SerialNum.Substring(4, 1));
                item2[18] = (byte)ChrToAscII(item.SerialNum.Substring(5, 1));
                item2[19] = (byte)ChrToAscII(item.SerialNum.Substring(6, 1));
                item2[20] = (byte)ChrToAscII(item.SerialNum.Substring(7, 1));
                item2[21] = (byte)ChrToAscII(item.SerialNum.Substring(8, 1));
                item2[22] = (byte)ChrToAscII(item.SerialNum.Substring(9, 1));
                item2[23] = (byte)ChrToAscII(item.SerialNum.Substring(10, 1));
                item2[24] = (byte)ChrToAscII(item.SerialNum.Substring(11, 1));
                item2[25] = 0;
                item2[26] = 0;
                // TravelNum occupies bytes 27 to 39, so it must be at most 13 characters; a longer
                // one runs into the PDF language and flag bytes written after it.
                string travelNum = item.TravelNum;
                for (int i = 0; i < item.TravelNum.Length; i++)
                {
                    item2[27 + i] = (byte)ChrToAscII(travelNum.Substring(i, 1));
                }
                // Zeroes the unused tail from byte 39 downward; for a 10-character TravelNum the
                // loop runs three times and clears bytes 39, 38 and 37.
                for (int j = 0; j < 13 - item.TravelNum.Length; j++)
                {
                    item2[39 - j] = 0;
                }
                // Byte 40 is the PDF language and bytes 41 to 50 the packed flags; ParseParameter
                // reads them back at 29 + 11 to 39 + 11 of reply 0, the same positions.
                item2[40] = (byte)item.PdfLanguageValue;
                item2[41] = array[0];
                item2[42] = array[1];
                item2[43] = array[2];
                item2[44] = array[3];
                item2[45] = array[4];
                item2[46] = array[5];
                item2[47] = array[6];
                item2[48] = array[7];
                item2[49] = array[8];
                item2[50] = array[9];
                // Year modulo 100, month, day of week (Sunday is 0), day, hour, minute and second.
                // When ParseParameter rebuilds ConfigurationTime from bytes 51 to 57 it skips byte
                // 53, the day of week.
                item2[51] = (byte)(timeForDevice.Year % 100);
                item2[52] = (byte)timeForDevice.Month;
                item2[53] = (byte)timeForDevice.DayOfWeek;
                item2[54] = (byte)timeForDevice.Day;
                item2[55] = (byte)timeForDevice.Hour;
                item2[56] = (byte)timeForDevice.Minute;
                item2[57] = (byte)timeForDevice.Second;
                item2[58] = (byte)item.TimeZoneMintue;
                // Checksum of bytes 0 to 58 into byte 59. The short cannot overflow: the largest
                // sum is 59 × 255 = 15045.
                for (int k = 0; k < 59; k++)
                {
                    num += item2[k];
                }
                item2[59] = (byte)num;
                item2[60] = 0;
                item2[61] = 0;
                item2[62] = 0;
                item2[63] = 0;
                list.Insert(0, item2);
                // Second write packet, offset 0x30, the region read request 1 returns.
                item3[0] = 0x33;
                item3[1] = 0xcc;
                item3[2] = 0x00;
                item3[3] = 0x3C;
                item3[4] = 0x04;
                item3[5] = 0x00;
                item3[6] = 0x00;
                item3[7] = 0x00;
                item3[8] = 0x30;
                item3[9] = 0x00;
                item3[10] = 0x30;
                // Timed start (mode 2) needs the start time to be more than 60 seconds after the
                // current time in the device's zone; otherwise the method returns a null list with
                // status 2 before any further packet is built. TimingStart itself is used as-is,
                // without zone conversion.
                if (item.StartModelValue == 2)
                {
                    DateTime timingStart = item.TimingStart;
                    DateTime dateTime2 = timingStart;
                    string timeZone2 = item.TimeZoneDesc;
                    TimeSpan timeSpan = dateTime2 - Public.CalculateTimeZoneTime(timeZone2, DateTime.Now.ToUniversalTime());
                    if (timeSpan.TotalSeconds <= 60.0)
                    {
                        return new Tuple<List<byte[]>, int>(null, 2);
                    }
                    item3[11] = (byte)(timingStart.Year % 100);
                    item3[12] = (byte)timingStart.Month;
                    item3[13] = (byte)timingStart.DayOfWeek;
                    item3[14] = (byte)timingStart.Day;
                    item3[15] = (byte)timingStart.Hour;
                    item3[16] = (byte)timingStart.Minute;
                    item3[17] = (byte)timingStart.Second;
                }
                else
                {
                    // Without a timed start the date fields hold the fixed values 12, 1, 1, 1, 1,
                    // 1, 1; ParseParameter decodes TimingStart from these bytes only when the
                    // start mode is 2.
                    item3[11] = 12;
                    item3[12] = 1;
                    item3[13] = 1;
                    item3[14] = 1;
                    item3[15] = 1;
                    item3[16] = 1;
                    item3[17] = 1;
                    item3[18] = 0;
                }
                // The same fixed values go into bytes 19 to 25, which ParseParameter decodes as
                // TimingStop; byte 26 is where it reads ReadDataCompleted.
                item3[19] = 12;
                item3[20] = 1;
                item3[21] = 1;
                item3[22] = 1;
                item3[23] = 1;
                item3[24] = 1;
                item3[25] = 1;
                item3[26] = 0;
                // Start delay as a big-endian 16-bit value, then the capacity as a big-endian
                // 32-bit value. Worked example: a capacity of 100000 (0x000186A0) is sent as 00 01
                // 86 A0.
                item3[27] = (byte)((short)item.DelayTimeValue >> 8);
                item3[28] = (byte)item.DelayTimeValue;
                item3[29] = (byte)(item.DeviceCapacityActual >> 24);
                item3[30] = (byte)(item.DeviceCapacityActual >> 16);
                item3[31] = (byte)(item.DeviceCapacityActual >> 8);
                item3[32] = (byte)item.DeviceCapacityActual;
                // For this model below firmware 13 only the low 16 bits of the capacity are sent:
                // 100000 goes out as 0x86A0 = 34464. ParseParameter forces 100000 when it reads
                // such a device.
                if (item.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && item.FirmwareVersionValue < 13)
                {
                    item3[29] = 0;
                    item3[30] = 0;
                }
                // Bytes 33 to 38 are sent as zero; on read, ParseParameter takes the record count
                // and the low half of the shadow number from these positions.
                item3[33] = 0;
                item3[34] = 0;
                item3[35] = 0;
                item3[36] = 0;
                item3[37] = 0;
                item3[38] = 0;
                // The interval is sent in units of ten, and ParseParameter multiplies by 10 on
                // read: 600 goes out as 60 (0x00 0x3C) and reads back as 600, while 605 also goes
                // out as 60 and reads back as 600.
                item3[39] = (byte)(item.IntervalValue / 10 >> 8);
                item3[40] = (byte)(item.IntervalValue / 10);
                // Limits use the sign-and-magnitude form from temVirtual: -25.5 becomes 255 +
                // 0x8000 = 33023 before it is split into two bytes, and ByteToSingle turns 33023
                // back into -25.5. Upper limits go out in the order 2, 1, 0 and lower limits in
                // the order 0, 1, matching the offsets ParseParameter reads.
                item3[41] = (byte)((short)temVirtual(item.RegulateTValue) >> 8);
                item3[42] = (byte)((short)temVirtual(item.RegulateTValue) & 0xFF);
                item3[43] = (byte)((short)temVirtual(item.UpperLimitTempValue[2]) >> 8);
                item3[44] = (byte)((short)temVirtual(item.UpperLimitTempValue[2]) & 0xFF);
                item3[45] = (byte)((short)temVirtual(item.UpperLimitTempValue[1]) >> 8);
                item3[46] = (byte)((short)temVirtual(item.UpperLimitTempValue[1]) & 0xFF);
                item3[47] = (byte)((short)temVirtual(item.UpperLimitTempValue[0]) >> 8);
                item3[48] = (byte)((short)temVirtual(item.UpperLimitTempValue[0]) & 0xFF);
                item3[49] = (byte)((short)temVirtual(item.LowerLimitTempValue[0]) >> 8);
                item3[50] = (byte)((short)temVirtual(item.LowerLimitTempValue[0]) & 0xFF);
                item3[51] = (byte)((short)temVirtual(item.LowerLimitTempValue[1]) >> 8);
                item3[52] = (byte)((short)temVirtual(item.LowerLimitTempValue[1]) & 0xFF);
                item3[53] = 0;
                item3[54] = 0;
                // Display times are single bytes, so values above 255 wrap.
                item3[55] = (byte)item.LCDHomePageDisplayTime;
                item3[56] = (byte)item.LCDOtherPageDisplayTime;
                item3[57] = (byte)((short)temVirtual(item.RegulateHValue) >> 8);
                item3[58] = (byte)((short)temVirtual(item.RegulateHValue) & 0xFF);
                
                // Checksum of bytes 0 to 58 into byte 59, as for item2.
                num = 0;
                for (int l = 0; l < 59; l++)
                {
                    num += item3[l];
                }
                item3[59] = (byte)num;
                item3[60] = 0;
                item3[61] = 0;
                item3[62] = 0;
                item3[63] = 0;
                list.Insert(1, item3);
                // Third write packet: length 0x3B = 59 with the checksum at byte 58, offset 0x60.
                item4[0] = 0x33;
                item4[1] = 0xcc;
                item4[2] = 0x00;
                item4[3] = 0x3B;
                item4[4] = 0x04;
                item4[5] = 0x00;
                item4[6] = 0x00;
                item4[7] = 0x00;
                item4[8] = 0x60;
                item4[9] = 0x00;
                item4[10] = 0x30;
                // Alarm delays are split into high and low bytes with Convert.ToByte, which throws
                // OverflowException for a result above 255 or below 0, so every delay must lie in
                // 0 to 65535 or the method returns status 1. Mode 0 sends zeros, mode 1 only the
                // first upper and lower delay, and mode 2 five delays.
                if (item.AlarmModeTempValue == 0)
                {
                    for (int m = 11; m < 27; m++)
                    {
                        item4[m] = 0;
                    }
                }
                else if (item.AlarmModeTempValue == 1)
                {
                    item4[11] = 0;
                    item4[12] = 0;
                    item4[13] = 0;
                    item4[14] = 0;
                    item4[15] = Convert.ToByte(item.AlarmDelayUpperTempValue[0] >> 8);
                    item4[16] = Convert.ToByte(item.AlarmDelayUpperTempValue[0] & 0xff);
                    item4[17] = Convert.ToByte(item.AlarmDelayLowerTempValue[0] >> 8);
                    item4[18] = Convert.ToByte(item.AlarmDelayLowerTempValue[0] & 0xff);
                    item4[19] = 0;
                    item4[20] = 0;
                    item4[21] = 0;
                    item4[22] = 0;
                    item4[23] = 0;
                    item4[24] = 0;
                    item4[25] = 0;
                    item4[26] = 0;
                }
                else if (item.AlarmModeTempValue == 2)
                {
                    // The order 2, 1, 0 for upper delays matches ParseParameter, which reads
                    // upper[2] from byte 11, upper[1] from byte 13 and upper[0] from byte 15.
                    item4[11] = Convert.ToByte(item.AlarmDelayUpperTempValue[2] >> 8);
                    item4[12] = Convert.ToByte(item.AlarmDelayUpperTempValue[2] & 0xff);
                    item4[13] = Convert.ToByte(item.AlarmDelayUpperTempValue[1] >> 8);
                    item4[14] = Convert.ToByte(item.AlarmDelayUpperTempValue[1] & 0xff);
                    item4[15] = Convert.ToByte(item.AlarmDelayUpperTempValue[0] >> 8);
                    item4[16] = Convert.ToByte(item.AlarmDelayUpperTempValue[0] & 0xff);
                    item4[17] = Convert.ToByte(item.AlarmDelayLowerTempValue[0] >> 8);
                    item4[18] = Convert.ToByte(item.AlarmDelayLowerTempValue[0] & 0xff);
                    item4[19] = Convert.ToByte(item.AlarmDelayLowerTempValue[1] >> 8);
                    item4[20] = Convert.ToByte(item.AlarmDelayLowerTempValue[1] & 0xff);
                    item4[21] = 0;
                    item4[22] = 0;
                    item4[23] = 0;
                    item4[24] = 0;
                    item4[25] = 0;
                    item4[26] = 0;
                }
                // Runs after the mode branches, so byte 24 always holds the shock limit in tenths.
                // Convert.ToByte rounds to the nearest integer and throws outside 0 to 255: 2.5
                // becomes 25, so the largest limit that fits is 25.5.
                item4[24] = Convert.ToByte(item.ShockLimit * 10);
                // Humidity limits use the same sign-and-magnitude encoding as the temperature
                // limits.
                item4[27] = (byte)((short)temVirtual(item.UpperLimitHumiValue[0]) >> 8);
                item4[28] = (byte)((short)temVirtual(item.UpperLimitHumiValue[0]) & 0xFF);
                item4[29] = (byte)((short)temVirtual(item.LowerLimitHumiValue[0]) >> 8);
                item4[30] = (byte)((short)temVirtual(item.LowerLimitHumiValue[0]) & 0xFF);
                // These single-byte settings are cast without checks, so values above 255 wrap.
                item4[31] = (byte)item.IntervalShortenedValue;
                item4[32] = (byte)item.KeyToneAllowValue;
                item4[33] = (byte)item.LEDFlashingValue;
                item4[34] = 0;
                item4[35] = Convert.ToByte(item.AlarmDelayUpperHumiValue[0] >> 8);
                item4[36] = Convert.ToByte(item.AlarmDelayUpperHumiValue[0] & 0xff);
                item4[37] = Convert.ToByte(item.AlarmDelayLowerHumiValue[0] >> 8);
                item4[38] = Convert.ToByte(item.AlarmDelayLowerHumiValue[0] & 0xff);
                item4[39] = (byte)item.AlarmToneAllowValue;
                item4[40] = (byte)item.AlarmToneInervalValue;
                item4[41] = 0;
                item4[42] = 0;
                // With the password flag set, Password must have at least six characters or
                // Substring throws and the method returns status 1.
                if (item.PasswordAllowValue == 0)
                {
                    item4[43] = 0;
                    item4[44] = 0;
                    item4[45] = 0;
                    item4[46] = 0;
                    item4[47] = 0;
                    item4[48] = 0;
                }
                else
                {
                    item4[43] = (byte)ChrToAscII(item.Password.Substring(0, 1));
                    item4[44] = (byte)ChrToAscII(item.Password.Substring(1, 1));
                    item4[45] = (byte)ChrToAscII(item.Password.Substring(2, 1));
                    item4[46] = (byte)ChrToAscII(item.Password.Substring(3, 1));
                    item4[47] = (byte)ChrToAscII(item.Password.Substring(4, 1));
                    item4[48] = (byte)ChrToAscII(item.Password.Substring(5, 1));
                }
                item4[49] = 0;
                item4[50] = 0;
                for (int n = 51; n < 58; n++)
                {
                    item4[n] = 0;
                }
                // This packet's checksum covers bytes 0 to 57 and sits at byte 58, one lower than
                // item2 and item3, matching its length byte 0x3B.
                num = 0;
                for (int num2 = 0; num2 < 58; num2++)
                {
                    num += item4[num2];
                }
                item4[58] = (byte)num;
                item4[59] = 0;
                item4[60] = 0;
                item4[61] = 0;
                item4[62] = 0;
                item4[63] = 0;
                list.Insert(2, item4);
                // Fourth write packet: length 0x40 = 64, so the checksum is the last byte of the
                // buffer; it writes 0x34 = 52 bytes at 0x98.
                item5[0] = 0x33;
                item5[1] = 0xcc;
                item5[2] = 0x00;
                item5[3] = 0x40;
                item5[4] = 0x04;
                item5[5] = 0x00;
                item5[6] = 0x00;
                item5[7] = 0x00;
                item5[8] = 0x98;
                item5[9] = 0x00;
                item5[10] = 0x34;
                // Pads the trimmed TravelDesc with NUL characters to 100. Longer text is not
                // padded, and only its first 100 bytes are sent, 52 in this packet and 48 in
                // item6.
                string travelDesc = item.TravelDesc.Trim();
                if (item.TravelDesc.Trim().Length < 100)
                {
                    for (int num3 = 0; num3 < 100 - item.TravelDesc.Trim().Length; num3++)
                    {
                        travelDesc = travelDesc + "\u0000";
                    }
                }
                byte[] array3 = new byte[100];
                // Code page 0 selects the platform default encoding; each character yields at
                // least one byte, so the padding guarantees the 100 bytes the two copy loops read.
                array3 = Encoding.GetEncoding(0).GetBytes(travelDesc);
                // Copies encoded bytes 0 to 51 into packet bytes 11 to 62; the checksum over bytes
                // 0 to 62 then goes into byte 63.
                for (int num4 = 11; num4 < 63; num4++)
                {
                    item5[num4] = array3[num4 - 11];
                }
                num = 0;
                for (int num5 = 0; num5 < 63; num5++)
                {
                    num += item5[num5];
                }
                item5[63] = (byte)num;
                list.Insert(3, item5);
                // Fifth write packet at offset 0xCC, carrying the rest of TravelDesc with its
                // checksum at byte 59.
                item6[0] = 0x33;
                item6[1] = 0xcc;
                item6[2] = 0x00;
                item6[3] = 0x3C;
                item6[4] = 0x04;
                item6[5] = 0x00;
                item6[6] = 0x00;
                item6[7] = 0x00;
                item6[8] = 0xCC;
                item6[9] = 0x00;
                item6[10] = 0x30;
                // Packet byte 11 takes encoded byte 52 and byte 58 takes byte 99, so this packet
                // carries bytes 52 to 99.
                for (int num6 = 11; num6 < 59; num6++)
                {
                    item6[num6] = array3[num6 + 41];
                }
                num = 0;
                for (int num7 = 0; num7 < 59; num7++)
                {
                    num += item6[num7];
                }
                item6[59] = (byte)num;
                item6[60] = 0;
                item6[61] = 0;
                item6[62] = 0;
                item6[63] = 0;
                list.Insert(4, item6);
                // Sixth write packet: 0x2F = 47 bytes at 0xFD, length 0x3B, with the checksum at
                // byte 58.
                item7[0] = 0x33;
                item7[1] = 0xcc;
                item7[2] = 0x00;
                item7[3] = 0x3B;
                item7[4] = 0x04;
                item7[5] = 0x00;
                item7[6] = 0x00;
                item7[7] = 0x00;
                item7[8] = 0xfd;
                item7[9] = 0x00;
                item7[10] = 0x2F;
                // CfgCodeDesc is not trimmed; it is padded with NULs to 12 characters, and only
                // the first 12 encoded bytes go into bytes 11 to 22.
                string cfgCodeDesc = item.CfgCodeDesc;
                if (cfgCodeDesc.Length < 12)
                {
                    for (int num8 = 0; num8 < 12 - item.CfgCodeDesc.Length; num8++)
                    {
                        cfgCodeDesc += "\u0000";
                    }
                }
                byte[] array4 = new byte[12];
                array4 = Encoding.GetEncoding(0).GetBytes(cfgCodeDesc);
                for (int num9 = 0; num9 < 12; num9++)
                {
                    item7[11 + num9] = array4[num9];
                }
                // For TracSafePRO devices the fixed 11-character model text goes into bytes 47 to
                // 57, which ParseParameter reads back as CustomModellDesc; for other devices those
                // bytes stay zero.
                if(item.IsTracSafePRO)
                {
                    string modelName = "TracSafePRO";
                    byte[] modelNameChar = new byte[11];

                    modelNameChar = Encoding.GetEncoding(0).GetBytes(modelName);

                    for (int j = 0; j < 11; j++)
                    {
                        item7[47 + j] = modelNameChar[j];
                    }
                }
                num = 0;
                for (int num10 = 0; num10 < 58; num10++)
                {
                    num += item7[num10];
                }
                item7[58] = (byte)num;
                item7[59] = 0;
                item7[60] = 0;
                item7[61] = 0;
                item7[62] = 0;
                item7[63] = 0;
                list.Insert(5, item7);
                // Seventh write packet: 37 bytes long (0x25), writing 0x19 = 25 bytes at 0x13C.
                item8[0] = 0x33;
                item8[1] = 0xcc;
                item8[2] = 0x00;
                item8[3] = 0x25;
                item8[4] = 0x04;
                item8[5] = 0x00;
                item8[6] = 0x00;
                item8[7] = 0x01;
                item8[8] = 0x3c;
                item8[9] = 0x00;
                item8[10] = 0x19;
                // DeviceName is trimmed, padded with NULs to 25 characters and UTF-8 encoded; only
                // the first 25 bytes are sent, so characters that take several bytes reduce how
                // many characters fit.
                string deviceName = item.DeviceName.Trim();
                if (item.DeviceName.Trim().Length < 25)
                {
                    for (int num11 = 0; num11 < 25 - item.DeviceName.Trim().Length; num11++)
                    {
                        deviceName += "\u0000";
                    }
                }
                byte[] array5 = new byte[25];
                array5 = Encoding.GetEncoding("utf-8").GetBytes(deviceName);
                for (int num12 = 11; num12 < 36; num12++)
                {
                    item8[num12] = array5[num12 - 11];
                }
                // Checksum of bytes 0 to 35 into byte 36, the last byte of this 37-byte buffer.
                num = 0;
                for (int num13 = 0; num13 < 36; num13++)
                {
                    num += item8[num13];
                }
                item8[36] = (byte)num;
                list.Insert(6, item8);
                // Eighth write packet: 0x20 = 32 bytes at 0x15C; length 0x2C = 44, so the checksum
                // goes to byte 43.
                item9[0] = 0x33;
                item9[1] = 0xcc;
                item9[2] = 0x00;
                item9[3] = 0x2C;
                item9[4] = 0x04;
                item9[5] = 0x00;
                item9[6] = 0x00;
                item9[7] = 0x01;
                item9[8] = 0x5C;
                item9[9] = 0x00;
                item9[10] = 0x20;
                // Staff is handled like DeviceName: trimmed, padded with NULs to 32 characters,
                // UTF-8 encoded, and cut to 32 bytes.
                string staff = item.Staff.Trim();
                if (item.Staff.Trim().Length < 32)
                {
                    for (int num14 = 0; num14 < 32 - item.Staff.Trim().Length; num14++)
                    {
                        staff += "\u0000";
                    }
                }
                byte[] array6 = new byte[32];
                array6 = Encoding.GetEncoding("utf-8").GetBytes(staff);
                for (int num15 = 0; num15 < 32; num15++)
                {
                    item9[11 + num15] = array6[num15];
                }
                num = 0;
                for (int num16 = 0; num16 < 43; num16++)
                {
                    num += item9[num16];
                }
                item9[43] = (byte)num;
                list.Insert(7, item9);
                return new Tuple<List<byte[]>, int>(list, 0);
            }
            catch (Exception)
            {
                // Any exception, including too-short SerialNum or Password strings, a null string,
                // or an out-of-range delay or shock limit, ends the method here with status 1 and
                // only the packets finished so far.
                return new Tuple<List<byte[]>, int>(list, 1);
            }
        }

        /// <summary>
        /// Control command, group 0xC0 and subcommand 0x02, 13 bytes long with the checksum at byte
        /// 12. It differs from SetStartCommand (0x07) and StopCommand (0x03) only in byte 5 and the
        /// checksum. Worked checksum: 0x33 + 0xCC + 0x0D + 0xC0 + 0x02 + 0x01 = 463, whose low byte
        /// 0xCF goes into byte 12.
        /// </summary>
        public static byte[] FormatCommand()
        {
            short num = 0;
            byte[] buffer = new byte[0x40];
            buffer[0] = 0x33;
            buffer[1] = 0xcc;
            buffer[2] = 0x00;
            buffer[3] = 0x0D;
            buffer[4] = 0xc0;
            buffer[5] = 0x02;
            buffer[6] = 0x00;
            buffer[7] = 0x00;
            buffer[8] = 0x00;
            buffer[9] = 0x00;
            buffer[10] = 0x01;
            buffer[11] = 0x00;
            for (int i = 0; i < 12; i++)
            {
                num += buffer[i];
            }
            buffer[12] = (byte)num;
            for (int j = 13; j < 0x40; j++)
            {
                buffer[j] = 0;
            }
            return buffer;
        }

        /// <summary>
        /// Shock data read request, group 0x01 and subcommand 0x02. Unlike GetListForRecord, both
        /// the start address and the length are big-endian 16-bit fields, so address bits above 16
        /// are dropped.
        /// </summary>
        public static byte[] GetListForShock(int startAdd, int len)
        {
            try
            {
                int result = 0;
                byte[] item = new byte[64];
                item[0] = 0x33;
                item[1] = 0xcc;
                item[2] = 0x00;
                item[3] = 0x0C;
                item[4] = 0x01;
                item[5] = 0x02;
                item[6] = 0x00;
                item[7] = (byte)((short)startAdd >> 8);
                item[8] = (byte)startAdd;
                item[9] = (byte)((short)len >> 8);
                item[10] = (byte)len;
                for (int i = 0; i < 11; i++)
                {
                    result += item[i];
                }
                item[11] = (byte)result;
                return item;
            }
            catch (Exception ex)
            {
                Message.ShowError("GetListForShock: " + ex.Message);
                return new byte[64];
            }
        }

        /// <summary>
        /// Location data read request, group 0x01 and subcommand 0x03, with the same 16-bit address
        /// and length fields as GetListForShock.
        /// </summary>
        public static byte[] GetListForLocationInfo(int startAdd, int len)
        {
            try
            {
                int result = 0;
                byte[] item = new byte[64];
                item[0] = 0x33;
                item[1] = 0xcc;
                item[2] = 0x00;
                item[3] = 0x0C;
                item[4] = 0x01;
                item[5] = 0x03;
                item[6] = 0x00;
                item[7] = (byte)((short)startAdd >> 8);
                item[8] = (byte)startAdd;
                item[9] = (byte)((short)len >> 8);
                item[10] = (byte)len;
                for (int i = 0; i < 11; i++)
                {
                    result += item[i];
                }
                item[11] = (byte)result;
                return item;
            }
            catch (Exception ex)
            {
                Message.ShowError("GetListForGeographicInfo: " + ex.Message);
                return new byte[64];
            }
        }

        /// <summary>
        /// Splits the text into 48-character chunks, one write packet each, with the target address
        /// moving 48 per chunk. Worked example: 100 characters give DivRem 2 remainder 4, so
        /// packets start at startAdd, startAdd + 48 and startAdd + 96 with packet lengths 60, 60
        /// and 16. An empty string returns an empty list; a null string, or any exception, returns
        /// null.
        /// </summary>
        public static List<byte[]> GetListForSetGeographicInfo(int startAdd, string geographic)
        {
            try
            {
                int remain;
                List<byte[]> list = new List<byte[]>();
                int num2 = Math.DivRem(geographic.Length, 48, out remain);
                for (int i = 0; i < num2; i++)
                {
                    string geo = geographic.Substring(i * 48, 48);
                    // A full chunk needs 11 header bytes, 48 data bytes and 1 checksum byte, which
                    // gives the packet length 60.
                    list.Insert(i, SetGeographicInfoBuff(startAdd + (i * 48), 60, geo));
                }
                if (remain > 0)
                {
                    string str2 = geographic.Substring(num2 * 48, remain);
                    // The last, shorter chunk gets packet length 11 + remain + 1, written as 12 +
                    // remain.
                    list.Insert(num2, SetGeographicInfoBuff(startAdd + (num2 * 48), 12 + remain, str2));
                }
                return list;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one location write packet, group 0x02 and subcommand 0x03. dataLen goes into
        /// bytes 2 and 3 and marks where the checksum lands, so it must equal 12 plus the character
        /// count. The text must be at most 52 characters to fit the 64-byte buffer. Characters
        /// outside ASCII are sent as '?'.
        /// </summary>
        private static byte[] SetGeographicInfoBuff(int startAdd, int dataLen, string geographic)
        {
            try
            {
                int result = 0;
                byte[] item = new byte[64];
                item[0] = 0x33;
                item[1] = 0xcc;
                item[2] = (byte)((short)dataLen >> 8);
                item[3] = (byte)dataLen;
                item[4] = 0x02;
                item[5] = 0x03;
                item[6] = 0x00;
                item[7] = (byte)((short)startAdd >> 8);
                item[8] = (byte)startAdd;
                item[9] = (byte)((short)geographic.Length >> 8);
                item[10] = (byte)geographic.Length;
                for (int i = 0; i < geographic.Length; i++)
                {
                    item[11 + i] = (byte)ChrToAscII(geographic.Substring(i, 1));
                }
                // Sums bytes 0 to dataLen - 2 and stores the low byte at dataLen - 1, just after
                // the last character.
                for (int j = 0; j < dataLen - 1; j++)
                {
                    result += item[j];
                }
                item[dataLen - 1] = (byte)result;
                return item;
            }
            catch (Exception)
            {
                // Rethrows, so failures reach GetListForSetGeographicInfo, whose own catch returns
                // null.
                throw;
            }
        }

        /// <summary>
        /// Start command: identical to FormatCommand except subcommand 0x07 in byte 5; worked
        /// checksum 468, low byte 0xD4.
        /// </summary>
        public static byte[] SetStartCommand()
        {
            short num = 0;
            byte[] buffer = new byte[0x40];
            buffer[0] = 0x33;
            buffer[1] = 0xcc;
            buffer[2] = 0x00;
            buffer[3] = 0x0D;
            buffer[4] = 0xc0;
            buffer[5] = 0x07;
            buffer[6] = 0x00;
            buffer[7] = 0x00;
            buffer[8] = 0x00;
            buffer[9] = 0x00;
            buffer[10] = 0x01;
            buffer[11] = 0x00;
            for (int i = 0; i < 12; i++)
            {
                num += buffer[i];
            }
            buffer[12] = (byte)num;
            for (int j = 13; j < 0x40; j++)
            {
                buffer[j] = 0;
            }
            return buffer;
        }
        /// <summary>
        /// 解析参数
        /// </summary>
        /// <param name="parameterList"></param>
        /// <returns></returns>
        public static USBParameters ParseParameter(List<byte[]> parameterList)
        {
            // Decodes the replies to the GetListForParameter requests into a new USBParameters. If
            // the count differs from readCFGPacketNumber the object is returned with its defaults
            // and nothing decoded. The method also sets the global sensor names and units and
            // CUSB.DeviceTime as side effects.
            USBParameters parameters = new USBParameters();
            try
            {
                // Every reply carries an 11-byte header, so field k of a reply sits at index 11 +
                // k. For example, DeviceName is read 16 bytes into the reply to the 0x12C request,
                // which is offset 0x13C, where GetListForSet writes it.
                int num = 11;
                if (parameterList.Count == readCFGPacketNumber)
                {
                    Public.Sensor1Name = T._("温度");
                    Public.Sensor2Name = T._("湿度");
                    Public.Sensor1Unit = "°C";
                    Public.Sensor2Unit = "%";

                    // The firmware byte is read as two decimal digits in its two nibbles: 0x13
                    // becomes 1 × 10 + 3 = 13, the value the model checks below compare against.
                    parameters.FirmwareVersionValue = (((parameterList[0][31 + num] >> 4) & 15) * 10)+ (parameterList[0][31 + num] & 15);
                    // Reply 3 is the 8-byte read from 0x90; its bytes 16 to 18 give the protocol
                    // version, the encryption mode and the firmware update flag.
                    parameters.ProtocolVersion = parameterList[3][5 + num];
                    parameters.FirmwareEncryptMode = parameterList[3][6 + num];
                    parameters.SupporUpdateFirmware = parameterList[3][7 + num] == 1;
                    parameters.DeviceProtocolMode = 0;
                    // Model number from bytes 11 and 12, big-endian, the positions GetListForSet
                    // fills.
                    parameters.ModelValue = (parameterList[0][num] * 256) + parameterList[0][1 + num];
                    // Serial characters come from bytes 13 to 24, the same bytes ParseSerialNumber
                    // reads.
                    for (int j = 2; j <= 13; j++)
                    {
                        parameters.SerialNum += AscIIToString(parameterList[0][j+num]);
                    }
                    // TravelNum comes from bytes 27 to 39. Zero bytes are skipped rather than
                    // ending the text, and if every byte is zero the value is set to an empty
                    // string when it is still null.
                    for (int k = 16; k <= 28; k++)
                    {
                        if (parameterList[0][k + num] == 0)
                        {
                            if (parameters.TravelNum == null)
                            {
                                parameters.TravelNum = "";
                            }
                        }
                        else
                        {
                            parameters.TravelNum += AscIIToString(parameterList[0][k + num]);
                        }
                    }
                    // The flag byte at 41 uses the layout GetListForSet builds in array[0]: bit 4
                    // illumination, bit 5 shock, bit 7 cycle recording.
                    parameters.PdfLanguageValue = parameterList[0][29 + num];
                    parameters.IlluminationValue = (parameterList[0][30 + num] >> 4) & 1;
                    parameters.ShockAvailableValue = (parameterList[0][30 + num] >> 5) & 1;
                    parameters.AllowCycleValue = (parameterList[0][30 + num] >> 7) & 1;
                    // Byte 43: bits 0 to 2 start mode, bit 3 stop by button, bit 4 stop by
                    // software, bit 6 repeated start, bit 7 pause.
                    parameters.StartModelValue = parameterList[0][32 + num] & 7;
                    parameters.StopModeSetByButtonValue = (parameterList[0][32 + num] >> 3) & 1;
                    parameters.StopModeSetBySoftwareValue = (parameterList[0][32 + num] >> 4) & 1;
                    parameters.RepeatedlyStartValue = (parameterList[0][32 + num] >> 6) & 1;
                    if (((parameterList[0][32 + num] >> 7) & 1) == 1)
                    {
                        parameters.PauseAllowValue = 1;
                    }
                    else
                    {
                        parameters.PauseAllowValue = 0;
                    }
                    // Bit 4 of byte 50 is read into both CsvAllowValue and, further down,
                    // CsvPassword.
                    parameters.CsvAllowValue = (parameterList[0][39 + num] >> 4) & 1;
                    // Byte 44: bit 0 password flag, bit 2 humidity sensor, bit 3 temperature unit,
                    // bits 4 and 5 the alarm mode.
                    if ((parameterList[0][33 + num] & 1) == 1)
                    {
                        parameters.PasswordAllowValue = 1;
                    }
                    else
                    {
                        parameters.PasswordAllowValue = 0;
                    }
                    if (((parameterList[0][33 + num] >> 2) & 1) == 1)
                    {
                        parameters.SensorTypeHumi = 1;
                    }
                    else
                    {
                        parameters.SensorTypeHumi = 0;
                    }
                    parameters.SensorTempUnitVAL = (parameterList[0][33 + num] >> 3) & 1;
                    // The temperature and humidity alarm modes are both read from bits 4 and 5.
                    parameters.AlarmModeTempValue = (parameterList[0][33 + num] >> 4) & 3;
                    parameters.AlarmModeHumiValue = (parameterList[0][33 + num] >> 4) & 3;
                    parameters.AlarmTypeUpperTempValue[2] = parameterList[0][34 + num] & 1;
                    parameters.AlarmTypeUpperTempValue[1] = (parameterList[0][34 + num] >> 1) & 1;
                    parameters.AlarmTypeUpperTempValue[0] = (parameterList[0][34 + num] >> 2) & 1;
                    parameters.AlarmTypeLowerTempValue[0] = (parameterList[0][34 + num] >> 3) & 1;
                    parameters.AlarmTypeLowerTempValue[1] = (parameterList[0][34 + num] >> 4) & 1;
                    parameters.AlarmTypeLowerTempValue[2] = (parameterList[0][34 + num] >> 5) & 1;
                    parameters.AlarmTypeUpperHumiValue[0] = (parameterList[0][34 + num] >> 6) & 1;
                    parameters.AlarmTypeLowerHumiValue[0] = (parameterList[0][34 + num] >> 7) & 1;
                    // Byte 46: the high nibble is LightValue and the low nibble the sensor type,
                    // the split GetListForSet writes into array[5].
                    parameters.LightValue = (parameterList[0][35 + num] >> 4) & 15;
                    parameters.SensorTypeValue = parameterList[0][35 + num] & 15;
                    parameters.SetProbeParameters();
                    // The time zone hour uses the low 5 bits of byte 47 and the device state the
                    // low 6 bits of byte 48.
                    parameters.TimeZoneHour = parameterList[0][36 + num] & 31;

                    parameters.DeviceStateValue = parameterList[0][37 + num] & 63;
                    // Byte 49: bits 0 to 2 the stop mode the device recorded, bit 3 temporary PDF,
                    // bits 4 to 7 display time.
                    parameters.StopModeActualValue = parameterList[0][38 + num] & 7;
                    parameters.TemporaryPdfValue = (parameterList[0][38 + num] >> 3) & 1;
                    parameters.DisplayTimeValue = (parameterList[0][38 + num] >> 4) & 15;
                    parameters.BatteryValue = parameterList[0][39 + num] & 15;
                    parameters.CsvPassword = (parameterList[0][39 + num] >> 4) & 1;
                    try
                    {
                        // Year byte n becomes 2000 + n; byte 42 + 11, the day of week, is skipped.
                        // Any field that makes no valid date, such as month 0, throws and falls
                        // back to Default.ZeroDateTime1.
                        parameters.ConfigurationTime = new DateTime(2000 + parameterList[0][40 + num], parameterList[0][41 + num], parameterList[0][43 + num], parameterList[0][44 + num], parameterList[0][45 + num], parameterList[0][46 + num]);
                    }
                    catch (Exception)
                    {
                        parameters.ConfigurationTime = Default.ZeroDateTime1;
                    }
                    parameters.TimeZoneMintue = parameterList[0][47 + num];
                    try
                    {
                        // The stored start time is decoded only for timed start (mode 2); other
                        // modes report the current local time. An invalid stored date falls back
                        // to Default.ZeroDateTime1.
                        if (parameters.StartModelValue == 2)
                        {
                            parameters.TimingStart = new DateTime(2000 + parameterList[1][num], parameterList[1][1 + num], parameterList[1][3 + num], parameterList[1][4 + num], parameterList[1][5 + num], parameterList[1][6 + num]);
                        }
                        else
                        {
                            parameters.TimingStart = DateTime.Now;
                        }
                    }
                    catch (Exception)
                    {
                        parameters.TimingStart = Default.ZeroDateTime1;
                    }

                    try
                    {

                        // Decoded from bytes 19 to 25 of reply 1, skipping byte 21, the day of
                        // week; GetListForSet writes fixed values there.
                        parameters.TimingStop = new DateTime(2000 + parameterList[1][8 + num], parameterList[1][9 + num], parameterList[1][11 + num], parameterList[1][12 + num], parameterList[1][13 + num], parameterList[1][14 + num]);
                    }
                    catch (Exception)
                    {
                        parameters.TimingStop = Default.ZeroDateTime1;
                    }
                    parameters.ReadDataCompleted = parameterList[1][15 + num] == 1;
                    parameters.DelayTimeValue = (parameterList[1][16 + num] * 256) + parameterList[1][17 + num];
                    // Capacity as a big-endian 32-bit value from bytes 29 to 32 of reply 1.
                    parameters.DeviceCapacityActual = (((parameterList[1][18 + num] * 0x1000000) + (parameterList[1][19 + num] * 0x10000)) + (parameterList[1][20 + num] * 0x100)) + parameterList[1][21 + num];
                    // For this model below firmware 13, cycle recording is turned off and the
                    // capacity is forced to 100000, since only its low 16 bits are written by
                    // GetListForSet.
                    if ((parameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P) && (parameters.FirmwareVersionValue < 13))
                    {
                        parameters.AllowCycleValue = 0;
                        parameters.AllowCycleAvailable = false;
                        parameters.DeviceCapacityActual = 100000;
                    }
                    // The record count and shadow number have three layouts. Worked example for
                    // protocol 0x24 and later: bytes 53 and 54 = 00 01 give the high half and
                    // bytes 37 and 38 = 0x86 0xA0 the low half, so the shadow number is 65536 +
                    // 34464 = 100000.
                    if (parameters.IsTlogProduct())
                    {
                        parameters.RecordsNumberActual = (parameterList[8][4 + num] * 256) + parameterList[8][5 + num];
                        if (parameters.ProtocolVersion >= 0x24)
                        {
                            parameters.ShadowNumber = (((parameterList[1][42 + num] * 0x1000000) + (parameterList[1][43 + num] * 0x10000)) + (parameterList[1][26 + num] * 0x100)) + parameterList[1][27 + num];
                        }
                        else
                        {
                            parameters.ShadowNumber = (parameterList[1][26 + num] * 256) + parameterList[1][27 + num];
                        }
                    }
                    else if (parameters.ProtocolVersion >= 0x24)
                    {
                        parameters.RecordsNumberActual = (((parameterList[1][22 + num] * 0x1000000) + (parameterList[1][23 + num] * 0x10000)) + (parameterList[1][24 + num] * 0x100)) + parameterList[1][25 + num];
                        parameters.ShadowNumber = (((parameterList[1][42 + num] * 0x1000000) + (parameterList[1][43 + num] * 0x10000)) + (parameterList[1][26 + num] * 0x100)) + parameterList[1][27 + num];
                    }
                    else
                    {
                        parameters.RecordsNumberActual = (parameterList[1][24 + num] * 256) + parameterList[1][25 + num];
                        parameters.ShadowNumber = (parameterList[1][26 + num] * 256) + parameterList[1][27 + num];
                    }
                    // The device stores the interval in units of ten, so a stored 60 becomes 600.
                    parameters.IntervalValue = 10 * ((parameterList[1][28 + num] * 256) + parameterList[1][29 + num]);
                    // Limits and calibration values are 16-bit sign-and-magnitude tenths decoded
                    // by ByteToSingle; the upper limits come in the reverse order 2, 1, 0 that
                    // GetListForSet writes.
                    parameters.RegulateTValue = ByteToSingle((parameterList[1][30 + num] * 256) + parameterList[1][31 + num]);
                    parameters.UpperLimitTempValue[0] = ByteToSingle((parameterList[1][36 + num] * 256) + parameterList[1][37 + num]);
                    parameters.UpperLimitTempValue[1] = ByteToSingle((parameterList[1][34 + num] * 256) + parameterList[1][35 + num]);
                    parameters.UpperLimitTempValue[2] = ByteToSingle((parameterList[1][32 + num] * 256) + parameterList[1][33 + num]);
                    parameters.LowerLimitTempValue[0] = ByteToSingle((parameterList[1][38 + num] * 256) + parameterList[1][39 + num]);
                    parameters.LowerLimitTempValue[1] = ByteToSingle((parameterList[1][40 + num] * 256) + parameterList[1][41 + num]);
                    parameters.LowerLimitTempValue[2] = 0f;
                    parameters.LCDHomePageDisplayTime = parameterList[1][44 + num];
                    parameters.LCDOtherPageDisplayTime = parameterList[1][45 + num];
                    parameters.RegulateHValue = ByteToSingle((parameterList[1][46 + num] * 256) + parameterList[1][47 + num]);
                    // Alarm delays are big-endian 16-bit values; upper[2] starts at byte 11, the
                    // first field of reply 2.
                    parameters.AlarmDelayUpperTempValue[0] = (parameterList[2][4 + num] * 256) + parameterList[2][5 + num];
                    parameters.AlarmDelayUpperTempValue[1] = (parameterList[2][2 + num] * 256) + parameterList[2][3 + num];
                    parameters.AlarmDelayUpperTempValue[2] = (parameterList[2][0 + num] * 256) + parameterList[2][1 + num];
                    parameters.AlarmDelayLowerTempValue[0] = (parameterList[2][6 + num] * 256) + parameterList[2][7 + num];
                    parameters.AlarmDelayLowerTempValue[1] = (parameterList[2][8 + num] * 256) + parameterList[2][9 + num];
                    parameters.AlarmDelayLowerTempValue[2] = (parameterList[2][10 + num] * 256) + parameterList[2][11 + num];
                    // The shock limit is stored in tenths, so a stored 25 becomes 2.5.
                    parameters.ShockLimit = parameterList[2][13 + num] / 10f;
                    parameters.ResistanceCompensation = (parameterList[2][14 + num] * 256) + parameterList[2][15 + num];
                    parameters.UpperLimitHumiValue[0] = ByteToSingle((parameterList[2][16 + num] * 256) + parameterList[2][17 + num]);
                    parameters.LowerLimitHumiValue[0] = ByteToSingle((parameterList[2][18 + num] * 256) + parameterList[2][19 + num]);
                    parameters.IntervalShortenedValue = parameterList[2][20 + num];
                    parameters.KeyToneAllowValue = parameterList[2][21 + num];
                    parameters.LEDFlashingValue = parameterList[2][22 + num];
                    parameters.AlarmDelayUpperHumiValue[0] = (parameterList[2][24 + num] * 256) + parameterList[2][25 + num];
                    parameters.AlarmDelayLowerHumiValue[0] = (parameterList[2][26 + num] * 256) + parameterList[2][27 + num];
                    parameters.AlarmToneAllowValue = parameterList[2][28 + num];
                    parameters.AlarmToneInervalValue = parameterList[2][29 + num];
                    // Six password characters from bytes 43 to 48 of reply 2; zero bytes become
                    // NUL characters and are kept in the string.
                    parameters.Password = (((((AscIIToString(parameterList[2][32 + num]) + AscIIToString(parameterList[2][33 + num])) + AscIIToString(parameterList[2][34 + num])) + AscIIToString(parameterList[2][35 + num])) + AscIIToString(parameterList[2][36 + num])) + AscIIToString(parameterList[2][37 + num]));
                    try
                    {
                        // An invalid device clock falls back to the fixed value 2000, 1, 1, 1, 1,
                        // 1 rather than Default.ZeroDateTime1, and the result is also stored in
                        // the static CUSB.DeviceTime.
                        parameters.DeviceTime = new DateTime(2000 + parameterList[2][40 + num], parameterList[2][41 + num], parameterList[2][43 + num], parameterList[2][44 + num], parameterList[2][45 + num], parameterList[2][46 + num]);
                    }
                    catch (Exception)
                    {
                        parameters.DeviceTime = new DateTime(2000, 1, 1, 1, 1, 1);
                    }
                    CUSB.DeviceTime = parameters.DeviceTime;
                    // Rebuilds the 100-byte TravelDesc: bytes 11 to 62 of reply 4 (52 bytes)
                    // followed by bytes 11 to 58 of reply 5 (48 bytes), the same split
                    // GetListForSet uses, and the NUL padding is then removed.
                    byte[] bytes1 = new byte[100];
                    int num2=62;

                    for (int index = 11; index <= num2; ++index)
                        bytes1[index - 11] = parameterList[4][index];
                    for (int index = 11; index <= 58; ++index)
                        bytes1[52 + (index - 11)] = parameterList[5][index];
                    parameters.TravelDesc = Encoding.GetEncoding(0).GetString(bytes1);
                    parameters.TravelDesc = parameters.TravelDesc.Replace("\0", "");
                    byte[] bytes2 = new byte[12];
                    // The first 12 data bytes of reply 16, the region item7 of GetListForSet
                    // writes, hold CfgCodeDesc.
                    Array.Copy(parameterList[16], 11, bytes2, 0, 12);
                    parameters.CfgCodeDesc = Encoding.GetEncoding(0).GetString(bytes2);
                    parameters.CfgCodeDesc = parameters.CfgCodeDesc.Replace("\0", "");
                    // Index 41 is written without the offset but equals 30 + 11, the same byte
                    // whose other bits were read above; its low nibble is the product property.
                    parameters.ProductProperty = (parameterList[0][41] & 15);

                    byte[] bytes = new byte[11];
                    // Bytes 47 to 57 of reply 16 hold the model text GetListForSet writes for
                    // TracSafePRO devices; otherwise they decode to an empty string once the NULs
                    // are removed.
                    Array.Copy(parameterList[16], 47, bytes, 0, 11);
                    parameters.CustomModellDesc = Encoding.GetEncoding(0).GetString(bytes);
                    parameters.CustomModellDesc = parameters.CustomModellDesc.Replace("\0", "");
                    byte[] bytes3 = new byte[12];
                    for (int i = 11; i <= 22; ++i)
                        bytes3[i - 11] = parameterList[5][i];
                    // ProductCode is set only for model values 21 (empty) and 267 (the first 12
                    // data bytes of reply 5); any other model keeps whatever USBParameters holds
                    // by default.
                    if (parameters.ModelValue == 21)
                    {
                        parameters.ProductCode = string.Empty;
                    }
                    else if (parameters.ModelValue == 267)
                    {
                        parameters.ProductCode = Encoding.GetEncoding(0).GetString(bytes3);
                    }
                    
                    try
                    {
                        // The logger start time comes from bytes 19 to 25 of reply 6, skipping
                        // byte 21; an invalid date falls back to Default.ZeroDateTime1.
                        // ListToDataTable4CSafe uses this value as the first record's time.
                        parameters.LoggerStartTimeValue = new DateTime(2000 + parameterList[6][8 + num], parameterList[6][9 + num], parameterList[6][11 + num], parameterList[6][12 + num], parameterList[6][13 + num], parameterList[6][14 + num]);
                    }
                    catch (Exception)
                    {
                        parameters.LoggerStartTimeValue = Default.ZeroDateTime1;
                    }
                    parameters.GeographicInfoCount = parameterList[6][17 + num];
                    parameters.IlluminationCount = (parameterList[6][28 + num] * 256) + parameterList[6][29 + num];
                    parameters.ShockCount = (parameterList[6][30 + num] * 256) + parameterList[6][31 + num];
                    // FirstAlarmRecord returns an empty dictionary when the first byte is 0xFF,
                    // and then the first alarm time keeps its default value.
                    Dictionary<string, object> dictionaryTemp = FirstAlarmRecord(new byte[] { parameterList[7][0 + num], parameterList[7][1 + num], parameterList[7][2 + num], parameterList[7][3 + num], parameterList[7][4 + num], parameterList[7][5 + num], parameterList[7][6 + num], parameterList[7][7 + num] });
                    if (dictionaryTemp.Count != 0)
                    {
                        parameters.FirstTiggeredTempValue = Convert.ToDateTime(dictionaryTemp["Time"]);
                    }
                    Dictionary<string, object> dictionaryHumi = FirstAlarmRecord(new byte[] { parameterList[7][8 + num], parameterList[7][9 + num], parameterList[7][10 + num], parameterList[7][11 + num], parameterList[7][12 + num], parameterList[7][13 + num], parameterList[7][14 + num], parameterList[7][15 + num] });
                    if (dictionaryHumi.Count != 0)
                    {
                        parameters.FirstTiggeredHumiValue = Convert.ToDateTime(dictionaryHumi["Time"]);
                    }
                    // A big-endian 32-bit count formatted by Public.TimeToString;
                    // ReasonableTimeValueParse later reads that text back into seconds.
                    int num3 = (((parameterList[8][0 + num] * 0x1000000) + (parameterList[8][1 + num] * 0x10000)) + (parameterList[8][2 + num] * 0x100)) + parameterList[8][3 + num];

                    parameters.ElapsedTimeDesc = Public.TimeToString(num3, false);
                    parameters.MaxTemValue = ByteToSingle((parameterList[8][16 + num] * 256) + parameterList[8][17 + num]);
                    parameters.MaxTemTime = Public.NewDateTime(parameterList[8][18 + num], parameterList[8][19 + num], parameterList[8][20 + num], parameterList[8][21 + num], parameterList[8][22 + num], parameterList[8][23 + num]);
                    parameters.MinTemValue = ByteToSingle((parameterList[8][24 + num] * 256) + parameterList[8][25 + num]);
                    parameters.MinTemTime = Public.NewDateTime(parameterList[8][26 + num], parameterList[8][27 + num], parameterList[8][28 + num], parameterList[8][29 + num], parameterList[8][30 + num], parameterList[8][31 + num]);
                    parameters.AverageTemValue = ByteToSingle((parameterList[8][32 + num] * 256) + parameterList[8][33 + num]);
                    parameters.MKTValue = ByteToSingle((parameterList[8][34 + num] * 256) + parameterList[8][35 + num]);
                    parameters.MaxHumiValue = ByteToSingle((parameterList[9][0 + num] * 256) + parameterList[9][1 + num]);
                    parameters.MaxHumiTime = Public.NewDateTime(parameterList[9][2 + num], parameterList[9][3 + num], parameterList[9][4 + num], parameterList[9][5 + num], parameterList[9][6 + num], parameterList[9][7 + num]);
                    parameters.MinHumiValue = ByteToSingle((parameterList[9][8 + num] * 256) + parameterList[9][9 + num]);
                    parameters.MinHumiTime = Public.NewDateTime(parameterList[9][10 + num], parameterList[9][11 + num], parameterList[9][12 + num], parameterList[9][13 + num], parameterList[9][14 + num], parameterList[9][15 + num]);
                    parameters.AverageHumiValue = ByteToSingle((parameterList[9][16 + num] * 256) + parameterList[9][17 + num]);
                    // Each alarm limit has a 16-byte block: a status byte at its start, the total
                    // time as a 32-bit value at +9 to +12 and the event count as a 16-bit value at
                    // +13 and +14. The blocks run over replies 9 to 12.
                    parameters.AlarmStatusUpTempValue[2] = parameterList[9][32 + num];
                    parameters.TotalTimeUpTempValue[2] = (((parameterList[9][41 + num] * 0x1000000) + (parameterList[9][42 + num] * 0x10000)) + (parameterList[9][43 + num] * 0x100)) + parameterList[9][44 + num];
                    parameters.AlarmEventUpTemp[2] = (parameterList[9][45 + num] * 256) + parameterList[9][46 + num];
                    parameters.AlarmStatusUpTempValue[1] = parameterList[10][0 + num];
                    parameters.TotalTimeUpTempValue[1] = (((parameterList[10][9 + num] * 0x1000000) + (parameterList[10][10 + num] * 0x10000)) + (parameterList[10][11 + num] * 0x100)) + parameterList[10][12 + num];
                    parameters.AlarmEventUpTemp[1] = (parameterList[10][13 + num] * 256) + parameterList[10][14 + num];
                    parameters.AlarmStatusUpTempValue[0] = parameterList[10][16 + num];
                    parameters.TotalTimeUpTempValue[0] = (((parameterList[10][25 + num] * 0x1000000) + (parameterList[10][26 + num] * 0x10000)) + (parameterList[10][27 + num] * 0x100)) + parameterList[10][28 + num];
                    parameters.AlarmEventUpTemp[0] = (parameterList[10][29 + num] * 256) + parameterList[10][30 + num];
                    parameters.ReasonableTimeTempValue = (((parameterList[10][41 + num] * 0x1000000) + (parameterList[10][42 + num] * 0x10000)) + (parameterList[10][43 + num] * 0x100)) + parameterList[10][44 + num];
                    parameters.AlarmStatusDownTempValue[0] = parameterList[11][0 + num];
                    parameters.TotalTimeDownTempValue[0] = (((parameterList[11][9 + num] * 0x1000000) + (parameterList[11][10 + num] * 0x10000)) + (parameterList[11][11 + num] * 0x100)) + parameterList[11][12 + num];
                    parameters.AlarmEventDownTemp[0] = (parameterList[11][13 + num] * 256) + parameterList[11][14 + num];
                    parameters.AlarmStatusDownTempValue[1] = parameterList[11][16 + num];
                    parameters.TotalTimeDownTempValue[1] = (((parameterList[11][25 + num] * 0x1000000) + (parameterList[11][26 + num] * 0x10000)) + (parameterList[11][27 + num] * 0x100)) + parameterList[11][28 + num];
                    parameters.AlarmEventDownTemp[1] = (parameterList[11][29 + num] * 256) + parameterList[11][30 + num];
                    parameters.AlarmStatusUpHumiValue[0] = parameterList[12][0 + num];
                    parameters.TotalTimeUpHumiValue[0] = (((parameterList[12][9 + num] * 0x1000000) + (parameterList[12][10 + num] * 0x10000)) + (parameterList[12][11 + num] * 0x100)) + parameterList[12][12 + num];
                    parameters.AlarmEventUpHumi[0] = (parameterList[12][13 + num] * 256) + parameterList[12][14 + num];
                    parameters.ReasonableTimeHumiValue = (((parameterList[12][25 + num] * 0x1000000) + (parameterList[12][26 + num] * 0x10000)) + (parameterList[12][27 + num] * 0x100)) + parameterList[12][28 + num];
                    parameters.AlarmStatusDownHumiValue[0] = parameterList[12][32 + num];
                    parameters.TotalTimeDownHumiValue[0] = (((parameterList[12][41 + num] * 0x1000000) + (parameterList[12][42 + num] * 0x10000)) + (parameterList[12][43 + num] * 0x100)) + parameterList[12][44 + num];
                    parameters.AlarmEventDwonHumi[0] = (parameterList[12][45 + num] * 256) + parameterList[12][46 + num];
                    // This check uses <= 13, so firmware 13 also takes this humidity layout, while
                    // the capacity override above applies only below 13. The humidity fields are
                    // read from blocks one position earlier.
                    if ((parameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P) && (parameters.FirmwareVersionValue <= 13))
                    {
                        parameters.AlarmStatusUpHumiValue[0] = parameterList[11][32 + num];
                        parameters.TotalTimeUpHumiValue[0] = (((parameterList[11][41 + num] * 0x1000000) + (parameterList[11][42 + num] * 0x10000)) + (parameterList[11][43 + num] * 0x100)) + parameterList[11][44 + num];
                        parameters.AlarmEventUpHumi[0] = (parameterList[11][45 + num] * 256) + parameterList[11][46 + num];
                        parameters.ReasonableTimeHumiValue = (((parameterList[12][9 + num] * 0x1000000) + (parameterList[12][10 + num] * 0x10000)) + (parameterList[12][11 + num] * 0x100)) + parameterList[12][12 + num];
                        parameters.AlarmStatusDownHumiValue[0] = parameterList[12][16 + num];
                        parameters.TotalTimeDownHumiValue[0] = (((parameterList[12][25 + num] * 0x1000000) + (parameterList[12][26 + num] * 0x10000)) + (parameterList[12][27 + num] * 0x100)) + parameterList[12][28 + num];
                        parameters.AlarmEventDwonHumi[0] = (parameterList[12][29 + num] * 256) + parameterList[12][30 + num];
                    }

                    // The mark list is reset to empty before SetAlarmParStatus runs on the decoded
                    // limits.
                    parameters.MarkRecordList = new List<Record>();
                    parameters.SetAlarmParStatus();
                    // The 25 name bytes are bytes 27 to 51 of reply 15 (index m + 11 + 16),
                    // decoded as UTF-8 with the NUL padding removed.
                    byte[] buffer4 = new byte[0x19];
                    for (int m = 0; m < 0x19; m++)
                    {
                        buffer4[m] = parameterList[15][m + num + 16];
                    }
                    parameters.DeviceName = Encoding.GetEncoding("utf-8").GetString(buffer4).Replace("\0", "");
                    // Staff is read from reply 17 (0x11) only for TracSafeMAX devices; all other
                    // devices report "Unknown".
                    if (parameters.IsTracSafeMAX)
                    {
                        byte[] buffer5 = new byte[0x20];
                        Array.Copy(parameterList[0x11], 0x0b, buffer5, 0, 0x20);
                        parameters.Staff = Encoding.GetEncoding("utf-8").GetString(buffer5).Replace("\0", "");
                    }
                    else
                    {
                        parameters.Staff = "Unknown";
                    }
                }
            }
            catch (Exception exception1)
            {
                throw exception1;
            }
            return parameters;
        }

        /// <summary>
        /// Decodes len 8-byte records that start at byte 11 of one reply packet. Each record
        /// carries its own date and time; previousTime is updated by ref so the next packet can
        /// continue from it. For this model below firmware 13, every record except the first of a
        /// read gets previousTime + IntervalValue seconds instead. An exception returns the records
        /// decoded so far.
        /// </summary>
        public static List<Record> ParseRecord(byte[] recordByte, int len, ref DateTime previousTime, USBParameters par)
        {
            List<Record> list = new List<Record>();
            try
            {
                int arrayStart = 11;
                int mark = 0;
                int pause = 0;
                int stop = 0;
                int illumination = 0;
                float vibration = 0;
                int yy = 2000;
                int mon = 1;
                int day = 1;
                int hour = 1;
                int minute = 1;
                int second = 1;
                float temperature = 0;
                float humidity = 0;
                for (int j = 0; j < len; j++)
                {
                    Record record = new Record();

                    // Byte 0 flags: bit 0 mark, bit 1 pause, bit 2 stop, bit 3 temperature sign,
                    // bit 4 illumination, bit 5 vibration, bit 6 humidity sign, bit 7 marks a
                    // special value when protocol is 35 or later.
                    mark = recordByte[arrayStart + (j * 8)] & 1;
                    pause = (recordByte[arrayStart + (j * 8)] >> 1) & 1;
                    stop = (recordByte[arrayStart + (j * 8)] >> 2) & 1;
                    illumination = (recordByte[arrayStart + (j * 8)] >> 4) & 1;
                    vibration = (recordByte[arrayStart + (j * 8)] >> 5) & 1;
                    // Time bits: seconds in bits 2 to 7 of byte 1, year offset in bits 0 to 6 of
                    // byte 2, month built from bits 0 to 2 of byte 3 times 2 plus bit 7 of byte 2,
                    // day in bits 3 to 7 of byte 3, hour in the low 5 bits of byte 4, minute in
                    // the low 6 bits of byte 6. Example: month bits 3 and bit 7 set give month 7.
                    second = (recordByte[arrayStart + 1 + (j * 8)] >> 2) & 0x3F;
                    yy = 2000 + (recordByte[arrayStart + 2 + (j * 8)] & 0x7F);
                    mon = ((recordByte[arrayStart + 3 + (j * 8)] & 7) * 2) + ((recordByte[arrayStart + 2 + (j * 8)] >> 7) & 1);
                    day = (recordByte[arrayStart + 3 + (j * 8)] >> 3) & 0x1F;
                    hour = recordByte[arrayStart + 4 + (j * 8)] & 0x1F;
                    minute = recordByte[arrayStart + 6 + (j * 8)] & 0x3F;
                    DateTime recordTime;
                    bool invalidTime = false;
                    try
                    {
                        recordTime = new DateTime(yy, mon, day, hour, minute, second);
                        // FirstCalculateTime is true only for the first record of a read
                        // (ListToDataTable sets it for packet 0), so only that record keeps its
                        // own timestamp on these devices.
                        if (par.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && par.FirmwareVersionValue < 13 && !FirstCalculateTime)
                        {
                            recordTime = previousTime.AddSeconds(par.IntervalValue);
                        }
                    }
                    catch
                    {
                        // A field combination that is not a valid date, such as day 0 or month 13,
                        // makes the constructor throw and marks the record invalid.
                        recordTime = previousTime;
                        invalidTime = true;
                    }
                    // Invalid records, and any year past 2099 (the 7-bit year allows up to 2127),
                    // get previousTime + IntervalValue seconds, all flags cleared and
                    // Default.LowDataHardware for both values; whether that value is mapped to
                    // LowValueSoftware depends on the checks below.
                    if (invalidTime || yy > 2099)
                    {

                        mark = 0;
                        pause = 0;
                        stop = 0;
                        illumination = 0;
                        vibration = 0f;
                        recordTime = previousTime.AddSeconds(par.IntervalValue);
                        temperature = Default.LowDataHardware;
                        humidity = Default.LowDataHardware;
                        previousTime = recordTime;
                        FirstCalculateTime = false;
                    }
                    else
                    {
                        if ((par.ProtocolVersion >= 35))
                        {
                            // From protocol 35 on, temperature is 12 bits: bit 1 of byte 1 adds
                            // 2048, byte 5 gives bits 3 to 10 and the top three bits of byte 4 the
                            // lowest three. Example: bit clear, byte 5 = 0x0F, top bits 5 give 15
                            // × 8 + 5 = 125, so 12.5, or -12.5 with the sign bit; with bit 1 set
                            // it is 2173, so 217.3.
                            int tempV1 = ((((recordByte[arrayStart + 1 + j * 8] >> 1) & 1) * 2048) + (recordByte[arrayStart + 5 + (j * 8)] * 8)) + ((recordByte[arrayStart + 4 + (j * 8)] >> 5));

                            if (((recordByte[arrayStart + (j * 8)] >> 3) & 1) == 0)
                            {
                                temperature = (float)(tempV1 / 10.0);
                            }
                            else
                            {
                                temperature = (float)(-(tempV1 / 10.0));
                            }
                        }
                        else
                        {
                            // Before protocol 35 the extra bit is ignored, so temperature is 11
                            // bits and at most 204.7 in magnitude.
                            int tempV1 = ((recordByte[arrayStart + 5 + (j * 8)] * 8)) + ((recordByte[arrayStart + 4 + (j * 8)] >> 5));

                            if (((recordByte[arrayStart + (j * 8)] >> 3) & 1) == 0)
                            {
                                temperature = (float)(tempV1 / 10.0);
                            }
                            else
                            {
                                temperature = (float)(-(tempV1 / 10.0));
                            }
                        }

                        // Humidity is 10 bits: byte 7 times 4 plus the top two bits of byte 6.
                        // Example: byte 7 = 130 and top bits 2 give 522, which is 52.2, negated
                        // when bit 6 of byte 0 is set.
                        int tempHumi = ((recordByte[arrayStart + 7 + (j * 8)] * 4) + (recordByte[arrayStart + 6 + (j * 8)] >> 6));
                        if (((recordByte[arrayStart + (j * 8)] >> 6) & 1) == 0)
                        {
                            humidity = (float)(tempHumi / 10.0);
                        }
                        else
                        {
                            humidity = (float)(-(tempHumi / 10.0));
                        }

                        try
                        {
                            // For this model below firmware 13, when the previous point was in
                            // alarm and the shortened interval in minutes is less than the normal
                            // interval in seconds, the record time becomes previousTime +
                            // IntervalShortenedValue minutes. Example: interval 600 s and
                            // shortened 5 gives 600 > 300, so the record lands 5 minutes after the
                            // previous one.
                            if ((par.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P) && (par.FirmwareVersionValue < 13))
                            {
                                // Passes the records decoded so far from this packet; for the
                                // first record of a packet the list is empty, so the LastRecord
                                // kept from the previous packet is used.
                                CheckPreviousRecord(list, par);
                                if ((par.IntervalShortenedValue > 0) && !FirstCalculateTime)
                                {
                                    if (LastPointIsAlarm)
                                    {
                                        if (par.IntervalValue > (par.IntervalShortenedValue * 60))
                                        {
                                            recordTime = previousTime.AddMinutes(par.IntervalShortenedValue);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // The time of each valid record becomes the base for the next one, here
                        // and in the next call through the ref parameter.
                        previousTime = recordTime;
                        FirstCalculateTime = false;
                    }
                    // From protocol 35 on, hardware codes are mapped to their software values only
                    // when bit 7 of byte 0 is set; otherwise the decoded values are stored as they
                    // are. Before protocol 35 the mapping always runs. A raw -100 arises from a
                    // magnitude of 1000 with the sign bit set.
                    if (par.ProtocolVersion >= 35)
                    {
                        if (((recordByte[arrayStart + (j * 8)] >> 7) & 1) == 1)
                        {
                            if (temperature == -100)
                            {
                                record.Temp = Default.ErrorValueSoftware;
                            }
                            else if (temperature == Default.USBTempHardware)
                            {
                                record.Temp = Default.USBValueSoftware;
                            }
                            else if (temperature == Default.LowDataHardware)
                            {
                                record.Temp = Default.LowValueSoftware;
                            }
                            else
                            {
                                record.Temp = temperature;
                            }
                            if (humidity == -100)
                            {
                                record.Hum = Default.ErrorValueSoftware;
                            }
                            else if (humidity == Default.USBTempHardware)
                            {
                                record.Hum = Default.USBValueSoftware;
                            }
                            else if (humidity == Default.LowDataHardware)
                            {
                                record.Hum = Default.LowValueSoftware;
                            }
                            else if (par.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P)
                            {
                                // For this model a humidity magnitude of exactly 102 is also
                                // treated as an error value.
                                if (Math.Abs(humidity) == (float)102)
                                {
                                    record.Hum = Default.ErrorValueSoftware;
                                }
                                else
                                {
                                    record.Hum = humidity;
                                }
                            }
                            else
                            {
                                record.Hum = humidity;
                            }
                        }
                        else
                        {
                            record.Temp = temperature;
                            record.Hum = humidity;
                        }
                    }
                    else
                    {
                        if (temperature == -100)
                        {
                            record.Temp = Default.ErrorValueSoftware;
                        }
                        else if (temperature == Default.USBTempHardware)
                        {
                            record.Temp = Default.USBValueSoftware;
                        }
                        else if (temperature == Default.LowDataHardware)
                        {
                            record.Temp = Default.LowValueSoftware;
                        }
                        else
                        {
                            record.Temp = temperature;
                        }
                        if (humidity == -100)
                        {
                            record.Hum = Default.ErrorValueSoftware;
                        }
                        else if (humidity == Default.USBTempHardware)
                        {
                            record.Hum = Default.USBValueSoftware;
                        }
                        else if (humidity == Default.LowDataHardware)
                        {
                            record.Hum = Default.LowValueSoftware;
                        }
                        else if (par.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P)
                        {
                            if (Math.Abs(humidity) == (float)102)
                            {
                                record.Hum = Default.ErrorValueSoftware;
                            }
                            else
                            {
                                record.Hum = humidity;
                            }
                        }
                        else
                        {
                            record.Hum = humidity;
                        }
                    }
                    record.Time = recordTime;
                    record.Mark = mark;
                    if (mark == 1)
                    {
                        Console.WriteLine("标记");
                    }

                    record.Stop = stop;
                    record.Pause = pause;
                    if (par.IlluminationValue == 1)
                    {
                        record.Illumination = illumination.ToString();
                    }
                    else
                    {
                        record.Illumination = "0";
                    }
                    record.Vibration = vibration;
                    // This record format has a single temperature, so the external temperature
                    // column repeats it.
                    record.ETemp = record.Temp;
                    list.Add(record);
                }
                return list;
            }
            catch (Exception)
            {
                return list;
            }
        }
        /// <summary>
        /// Decodes len 4-byte records starting at byte 11, twelve of which fit in a 64-byte reply.
        /// Records carry no time: each takes previousTime, which then moves forward by
        /// IntervalValue seconds, so the timestamps depend only on the start time and the interval.
        /// Vibration is left unset; ListToDataTable4CSafe fills it from the shock list.
        /// </summary>
        public static List<Record> ParseRecord4CSafe(byte[] recordByte, int len, ref DateTime previousTime, USBParameters par)
        {
            List<Record> list = new List<Record>();
            try
            {
                int arrayStart = 11;
                int illumination = 0;

                for (int j = 0; j < len; j++)
                {
                    Record record = new Record();

                    // Bit 7 of byte 0 is illumination; bits 0 to 6 of byte 3 are humidity.
                    illumination = recordByte[arrayStart + (j * 4)] >> 7;

                    int tempHumi = recordByte[arrayStart + 3 + (j * 4)] & 0x7F;

                    // Internal temperature is 11 bits: the low three bits of byte 0 then byte 1.
                    // Example: byte 0 = 0x9A and byte 1 = 0x10 give 2 × 256 + 16 = 528 before
                    // Public.TryRecordValue converts it.
                    int tempInternal = ((recordByte[arrayStart + (j * 4)] & 7) * 256) + recordByte[arrayStart + 1 + (j * 4)];

                    // External temperature is 12 bits: bits 3 to 5 of byte 0 are the top three,
                    // byte 2 gives the next eight, and bit 7 of byte 3 is the lowest.
                    int tempExternal = ((((recordByte[arrayStart + (j * 4)] >> 3) & 7) * 512) + (recordByte[arrayStart + 2 + (j * 4)] * 2)) + (recordByte[arrayStart + 3 + (j * 4)] >> 7);
                    
                    record.Time = previousTime;
                    record.Temp = Public.TryRecordValue(tempInternal, ERecordType.InternalTemp, par.SensorTempUnitVAL);
                    record.ETemp = Public.TryRecordValue(tempExternal, ERecordType.ExternalTemp, par.SensorTempUnitVAL);
                    record.Hum = Public.TryRecordValue(tempHumi, ERecordType.InternalHumi, null);
                    record.Illumination = par.IlluminationValue == 1 ? illumination.ToString() : "0";

                    previousTime = previousTime.AddSeconds(par.IntervalValue);

                    list.Add(record);
                }
                return list;
            }
            catch (Exception)
            {
                return list;
            }
        }
        /// <summary>
        /// Decodes len 8-byte records starting at byte 11, six per reply, with the same computed
        /// timestamps as ParseRecord4CSafe: each record takes previousTime, which then moves
        /// forward by IntervalValue seconds.
        /// </summary>
        public static List<Record> ParseRecord4CSafeWith8Byte(byte[] recordByte, int len, ref DateTime previousTime, USBParameters par)
        {
            List<Record> list = new List<Record>();
            try
            {
                int arrayStart = 11;

                for (int j = 0; j < len; j++)
                {
                    Record record = new Record();

                    // External temperature is 12 bits from the low nibble of byte 0 and byte 1;
                    // internal is 11 bits from the low three bits of byte 2 and byte 3.
                    int tempExternal = ((recordByte[arrayStart + (j * 8)] & 15) * 256) + recordByte[arrayStart + 1 + (j * 8)];

                    int tempInternal = ((recordByte[arrayStart + 2 + (j * 8)] & 7) * 256) + recordByte[arrayStart + 3 + (j * 8)];

                    int vibration = recordByte[arrayStart + 4 + (j * 8)];

                    // Byte 5 holds illumination in bit 7 and humidity in bits 0 to 6.
                    int illumination = (recordByte[arrayStart + 5 + (j * 8)] & 128) >> 7;

                    int tempHumi = recordByte[arrayStart + 5 + (j * 8)] & 127;

                    record.Time = previousTime;
                    record.Temp = Public.TryRecordValue(tempInternal, ERecordType.InternalTemp, par.SensorTempUnitVAL);
                    record.ETemp = Public.TryRecordValue(tempExternal, ERecordType.ExternalTemp, par.SensorTempUnitVAL);
                    record.Hum = Public.TryRecordValue(tempHumi, ERecordType.InternalHumi, null);
                    record.Illumination = par.IlluminationValue == 1 ? illumination.ToString() : "0";
                    // The raw vibration byte is scaled by ByteToSingle to tenths: 25 becomes 2.5.
                    record.Vibration = ByteToSingle(vibration);

                    previousTime = previousTime.AddSeconds(par.IntervalValue);

                    list.Add(record);
                }
                return list;
            }
            catch (Exception)
            {
                return list;
            }
        }
        /// <summary>
        /// Decodes records like ParseRecord, but records whose first byte is 0xFF are skipped
        /// entirely, so the result can hold fewer than len entries and previousTime does not move
        /// for them. Invalid dates keep the decoded flags rather than clearing them, and ETemp is
        /// not set.
        /// </summary>
        public static List<Record> ParseRecord4Mark(byte[] recordByte, int len, ref DateTime previousTime, USBParameters par)
        {
            List<Record> list = new List<Record>();
            try
            {
                int arrayStart = 11;
                int mark = 0;
                int pause = 0;
                int stop = 0;
                int illumination = 0;
                float vibration = 0;
                int yy = 2000;
                int mon = 1;
                int day = 1;
                int hour = 1;
                int minute = 1;
                int second = 1;
                float temperature = 0;
                float humidity = 0;
                for (int j = 0; j < len; j++)
                {
                    Record record = new Record();

                    // A first byte of 0xFF means no record is stored in this slot.
                    if (recordByte[arrayStart + (j * 8)] != 255)
                    {
                        mark = recordByte[arrayStart + (j * 8)] & 1;
                        pause = (recordByte[arrayStart + (j * 8)] >> 1) & 1;
                        stop = (recordByte[arrayStart + (j * 8)] >> 2) & 1;
                        illumination = (recordByte[arrayStart + (j * 8)] >> 4) & 1;
                        vibration = (recordByte[arrayStart + (j * 8)] >> 5) & 1;
                        second = (recordByte[arrayStart + 1 + (j * 8)] >> 2) & 0x3F;
                        yy = 2000 + (recordByte[arrayStart + 2 + (j * 8)] & 0x7F);
                        mon = ((recordByte[arrayStart + 3 + (j * 8)] & 7) * 2) + ((recordByte[arrayStart + 2 + (j * 8)] >> 7) & 1);
                        day = (recordByte[arrayStart + 3 + (j * 8)] >> 3) & 0x1F;
                        hour = recordByte[arrayStart + 4 + (j * 8)] & 0x1F;
                        minute = recordByte[arrayStart + 6 + (j * 8)] & 0x3F;
                        DateTime recordTime;
                        bool invalidTime = false;
                        try
                        {
                            recordTime = new DateTime(yy, mon, day, hour, minute, second);
                            if (par.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P && par.FirmwareVersionValue < 13 && !FirstCalculateTime)
                            {
                                recordTime = previousTime.AddSeconds(par.IntervalValue);
                            }
                        }
                        catch
                        {
                            recordTime = previousTime;
                            invalidTime = true;
                        }

                        // The year check rejects years past 2099, the same as in ParseRecord.
                        if (invalidTime || yy > 2099)
                        {
                            recordTime = previousTime.AddSeconds(par.IntervalValue);
                            temperature = Default.LowDataHardware;
                            humidity = Default.LowDataHardware;
                            previousTime = recordTime;
                            FirstCalculateTime = false;
                        }
                        else
                        {
                            if ((par.ProtocolVersion >= 35))
                            {
                                int tempV1 = ((((recordByte[arrayStart + 1 + j * 8] >> 1) & 1) * 2048) + (recordByte[arrayStart + 5 + (j * 8)] * 8)) + ((recordByte[arrayStart + 4 + (j * 8)] >> 5));

                                if (((recordByte[arrayStart + (j * 8)] >> 3) & 1) == 0)
                                {
                                    temperature = (float)(tempV1 / 10.0);
                                }
                                else
                                {
                                    temperature = (float)(-(tempV1 / 10.0));
                                }
                            }
                            else
                            {
                                int tempV1 = ((recordByte[arrayStart + 5 + (j * 8)] * 8)) + ((recordByte[arrayStart + 4 + (j * 8)] >> 5));

                                if (((recordByte[arrayStart + (j * 8)] >> 3) & 1) == 0)
                                {
                                    temperature = (float)(tempV1 / 10.0);
                                }
                                else
                                {
                                    temperature = (float)(-(tempV1 / 10.0));
                                }
                            }

                            int tempHumi = ((recordByte[arrayStart + 7 + (j * 8)] * 4) + (recordByte[arrayStart + 6 + (j * 8)] >> 6));
                            if (((recordByte[arrayStart + (j * 8)] >> 6) & 1) == 0)
                            {
                                humidity = (float)(tempHumi / 10.0);
                            }
                            else
                            {
                                humidity = (float)(-(tempHumi / 10.0));
                            }
                            try
                            {
                                if ((par.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P) && (par.FirmwareVersionValue < 13))
                                {
                                    CheckPreviousRecord(list, par);
                                    if ((par.IntervalShortenedValue > 0) && !FirstCalculateTime)
                                    {
                                        if (LastPointIsAlarm)
                                        {
                                            if (par.IntervalValue > (par.IntervalShortenedValue * 60))
                                            {
                                                recordTime = previousTime.AddMinutes(par.IntervalShortenedValue);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            previousTime = recordTime;
                            FirstCalculateTime = false;
                        }
                        if (par.ProtocolVersion >= 35)
                        {
                            if (((recordByte[arrayStart + (j * 8)] >> 7) & 1) == 1)
                            {
                                if (temperature == -100)
                                {
                                    record.Temp = Default.ErrorValueSoftware;
                                }
                                else if (temperature == Default.USBTempHardware)
                                {
                                    record.Temp = Default.USBValueSoftware;
                                }
                                else if (temperature == Default.LowDataHardware)
                                {
                                    record.Temp = Default.LowValueSoftware;
                                }
                                else
                                {
                                    record.Temp = temperature;
                                }
                                if (humidity == -100)
                                {
                                    record.Hum = Default.ErrorValueSoftware;
                                }
                                else if (humidity == Default.USBTempHardware)
                                {
                                    record.Hum = Default.USBValueSoftware;
                                }
                                else if (humidity == Default.LowDataHardware)
                                {
                                    record.Hum = Default.LowValueSoftware;
                                }
                                else if (par.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P)
                                {
                                    if (Math.Abs(humidity) == (float)102)
                                    {
                                        record.Hum = Default.ErrorValueSoftware;
                                    }
                                    else
                                    {
                                        record.Hum = humidity;
                                    }
                                }
                                else
                                {
                                    record.Hum = humidity;
                                }
                            }
                            else
                            {
                                record.Temp = temperature;
                                record.Hum = humidity;
                            }
                        }
                        else
                        {
                            if (temperature == -100)
                            {
                                record.Temp = Default.ErrorValueSoftware;
                            }
                            else if (temperature == Default.USBTempHardware)
                            {
                                record.Temp = Default.USBValueSoftware;
                            }
                            else if (temperature == Default.LowDataHardware)
                            {
                                record.Temp = Default.LowValueSoftware;
                            }
                            else
                            {
                                record.Temp = temperature;
                            }
                            if (humidity == -100)
                            {
                                record.Hum = Default.ErrorValueSoftware;
                            }
                            else if (humidity == Default.USBTempHardware)
                            {
                                record.Hum = Default.USBValueSoftware;
                            }
                            else if (humidity == Default.LowDataHardware)
                            {
                                record.Hum = Default.LowValueSoftware;
                            }
                            else if (par.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P)
                            {
                                if (Math.Abs(humidity) == (float)102)
                                {
                                    record.Hum = Default.ErrorValueSoftware;
                                }
                                else
                                {
                                    record.Hum = humidity;
                                }
                            }
                            else
                            {
                                record.Hum = humidity;
                            }
                        }
                        record.Time = recordTime;
                        record.Mark = mark;
                        if (mark == 1)
                        {
                            Console.WriteLine("标记");
                        }

                        record.Stop = stop;
                        record.Pause = pause;
                        if (par.IlluminationValue == 1)
                        {
                            record.Illumination = illumination.ToString();
                        }
                        else
                        {
                            record.Illumination = "0";
                        }
                        record.Vibration = vibration;
                        list.Add(record);
                    }
                }
                return list;
            }
            catch (Exception)
            {
                return list;
            }
        }
        /// <summary>
        /// The record that CheckPreviousRecord last tested, kept between packets so the first
        /// record of a packet can be compared with the last record of the packet before.
        /// </summary>
        public static Record LastRecord = null;
        /// <summary>
        /// Set by CheckPreviousRecord; ParseRecord and ParseRecord4Mark read it to decide whether
        /// to use the shortened interval.
        /// </summary>
        public static bool LastPointIsAlarm = false;
        /// <summary>
        /// Acts only for this model below firmware 13. It takes the last record in the list, or
        /// keeps the stored LastRecord when the list is empty, and sets LastPointIsAlarm if its
        /// temperature is above any active upper limit or below any active lower limit, or, for
        /// sensor type 1, if its humidity is outside the humidity limits. With no records at all it
        /// returns with the flag false.
        /// </summary>
        private static void CheckPreviousRecord(List<Record> listRecord, USBParameters parameters)
        {
            try
            {
                if ((parameters.ModelValue == (int)USBParameters.Models.EU4C_LARGE_1P) && (parameters.FirmwareVersionValue < 13))
                {
                    LastPointIsAlarm = false;
                    bool noAlarmYet = true;
                    if (listRecord.Count == 0 && LastRecord == null)
                    {
                        return;
                    }
                    if (listRecord.Count > 0)
                    {
                        LastRecord = listRecord[listRecord.Count - 1];
                    }
                    // Limits equal to the value from Public.UnsedUpperSensor1 or
                    // Public.UnsedLowerSensor1 are skipped, so only active limits can raise an
                    // alarm.
                    foreach (float upper in parameters.UpperLimitTempValue)
                    {
                        if ((upper!=Public.UnsedUpperSensor1(parameters)) && (LastRecord.Temp >upper))
                        {
                            LastPointIsAlarm = true;
                            noAlarmYet = false;
                            break;
                        }
                    }
                    if (noAlarmYet)
                    {
                        foreach (float lower in parameters.LowerLimitTempValue)
                        {
                            if ((lower!=Public.UnsedLowerSensor1(parameters)) && (LastRecord.Temp <lower))
                            {
                                LastPointIsAlarm = true;
                                noAlarmYet = false;
                                break;
                            }
                        }
                    }
                    if (parameters.SensorTypeValue == 1)
                    {
                        if (noAlarmYet)
                        {
                            float upperHumi = parameters.UpperLimitHumiValue[0];
                            if (upperHumi!=Public.UnsedUpperSensor1(parameters) &&  (LastRecord.Hum > upperHumi))
                            {
                                LastPointIsAlarm = true;
                                noAlarmYet = false;
                                return;
                            }
                            float lowerHumi = parameters.LowerLimitHumiValue[0];
                            if (lowerHumi !=Public.UnsedLowerSensor1(parameters) && (LastRecord.Hum < lowerHumi))
                            {
                                LastPointIsAlarm = true;
                                noAlarmYet = false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure during the checks, such as a null LastRecord after an earlier
                // exception, leaves the flag false.
                LastPointIsAlarm = false;
            }
        }

        /// <summary>
        /// True means the next decoded record keeps its own timestamp on this model below firmware
        /// 13. ListToDataTable sets it to true only for packet 0, and each decoded record clears
        /// it.
        /// </summary>
        public static bool FirstCalculateTime = true;
        /// <summary>
        /// Turns ElapsedTimeDesc back into seconds and subtracts the total alarm time of every
        /// limit whose status is 1, separately for temperature and, for sensor type 1, humidity;
        /// for other sensor types the humidity result is 0. Any exception sets both outputs to -1.
        /// </summary>
        public static void ReasonableTimeValueParse(USBParameters parameters, out int reasonableTimeTempValue, out int reasonableTimeHumiValue)
        {
            try
            {
                int num = 0;
                int num2 = 0;
                int num3 = 0;
                int num4 = 0;
                int num5 = 0;
                // Each space-separated token of at least two characters loses its last character
                // and is scaled by the unit letter it contains: D × 86400, H × 3600, M × 60, S ×
                // 1. Example: "1D 2H 3M 4S" gives 86400 + 7200 + 180 + 4 = 93784. A non-numeric
                // prefix throws and gives -1.
                foreach (string str in parameters.ElapsedTimeDesc.Split(new char[] {' '}))
                {
                    if (str.Length >= 2)
                    {
                        string str2 = str.Remove(str.Length - 1);
                        if (str.Contains("D"))
                        {
                            num5 += (Convert.ToInt32(str2) * 0xe10) * 0x18;
                        }
                        else if (str.Contains("H"))
                        {
                            num5 += Convert.ToInt32(str2) * 0xe10;
                        }
                        else if (str.Contains("M"))
                        {
                            num5 += Convert.ToInt32(str2) * 60;
                        }
                        else if (str.Contains("S"))
                        {
                            num5 += Convert.ToInt32(str2);
                        }
                    }
                }
                for (int i = 0; i < parameters.AlarmStatusUpTempValue.Length; i++)
                {
                    if (parameters.AlarmStatusUpTempValue[i] == 1)
                    {
                        num += parameters.TotalTimeUpTempValue[i];
                    }
                }
                for (int j = 0; j < parameters.AlarmStatusDownTempValue.Length; j++)
                {
                    if (parameters.AlarmStatusDownTempValue[j] == 1)
                    {
                        num2 += parameters.TotalTimeDownTempValue[j];
                    }
                }
                // Example: elapsed 93784 s, an active upper alarm with 600 s and an inactive lower
                // alarm with 300 s give 93784 - 600 = 93184.
                reasonableTimeTempValue = ((num5 - num) - num2);
                if (parameters.SensorTypeValue == 1)
                {
                    for (int k = 0; k < parameters.AlarmStatusUpHumiValue.Length; k++)
                    {
                        if (parameters.AlarmStatusUpHumiValue[k] == 1)
                        {
                            num3 += parameters.TotalTimeUpHumiValue[k];
                        }
                    }
                    for (int m = 0; m < parameters.AlarmStatusDownHumiValue.Length; m++)
                    {
                        if (parameters.AlarmStatusDownHumiValue[m] == 1)
                        {
                            num4 += parameters.TotalTimeDownHumiValue[m];
                        }
                    }
                }
                else
                {
                    reasonableTimeHumiValue = 0;
                    return;
                }
                reasonableTimeHumiValue = ((num5 - num3) - num4);
            }
            catch (Exception)
            {
                reasonableTimeTempValue = -1;
                reasonableTimeHumiValue = -1;
            }
        }

        /// <summary>
        /// Reads the twelve serial characters at bytes 13 to 24 of a reply to
        /// GetSerialNumberCommand; any failure, such as a short buffer, returns an empty string.
        /// </summary>
        public static string ParseSerialNumber(byte[] buff)
        {
            try
            {
                string str = "";
                int arrayStart = 11;
                for (int i = 2; i <= 13; i++)
                {
                    str = str + AscIIToString(buff[i + arrayStart]);
                }
                return str;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Updates counters for one alarm row. Rows whose time equals the first row's time do not
        /// add to the totals. Once alarmCumulant × IntervalValue reaches alarmDelay, the row time
        /// and the alarm status text are recorded once. Example: interval 60 and delay 300 trigger
        /// on the fifth counted row. alramCount rises once until CountAddAllow is set false again.
        /// </summary>
        private static void AlarmPar(Parameters item, DataTable DT, DataRow row, int alarmType, ref int alarmTotal, ref int alarmCumulant, int alarmDelay, ref int alramCount, ref bool CountAddAllow, ref bool firstTimeAllow, ref string firstTime, ref string alarmStatus)
        {
            if (((DateTime)row["Time"]) != ((DateTime)DT.Rows[0]["Time"]))
            {
                alarmTotal++;
                alarmCumulant++;
                if (((alarmCumulant * item.IntervalValue) >= alarmDelay) & !firstTimeAllow)
                {
                    firstTime = ((DateTime)row["Time"]).ToString(Default.DateTimeFormat);
                    alarmStatus = T._("报警");
                    firstTimeAllow = true;
                }
            }
            if (!CountAddAllow)
            {
                alramCount++;
                CountAddAllow = true;
            }
        }


        /// <summary>
        /// Builds one text line per marked record: the 1-based number, the formatted time, then the
        /// value. A paused record shows the pause text, -101 shows USB and -100 shows NC; humidity
        /// is added when sensor 2 alarms are available. MarkCountAvailable counts the lines whose
        /// text contains no capital F.
        /// </summary>
        private static List<string> GetMarkString(USBParameters item)
        {
            item.MarkCountAvailable = 0;
            List<string> list = new List<string>();
            for (int i = 0; i < item.MarkRecordList.Count; i++)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append((i + 1).ToString() + ":");
                string str2;
                string str = Convert.ToDateTime(item.MarkRecordList[i].Time).ToString(Default.DateTimeFormat);
                builder.Append(str + " ");
                if (item.MarkRecordList[i].Pause.ToString() == "1")
                {
                    str2 = T._("暂停");
                }
                else if (item.MarkRecordList[i].Temp == -101)
                {
                    str2 = T._("USB");
                }
                else if (item.MarkRecordList[i].Temp == -100)
                {
                    str2 = T._("NC");
                }
                else
                {
                    str2 = item.MarkRecordList[i].Temp.ToString() + Public.Sensor1Unit;
                }
                if (item.Sensor2AlarmAviable)
                {
                    str2 = str2 + " " + item.MarkRecordList[i].Hum.ToString() + Public.Sensor2Unit;
                }
                builder.Append(str2);
                list.Add(builder.ToString());
                if (str2.IndexOf("F") == -1)
                {
                    item.MarkCountAvailable++;
                }
            }
            return list;
        }

        /// <summary>
        /// Decodes a 16-bit sign-and-magnitude value in tenths: 65535 gives 0, values below 32768
        /// are positive (250 gives 25.0) and larger values drop bit 15 and negate (0x80FF = 33023
        /// gives -25.5). It is the inverse of temVirtual.
        /// </summary>
        private static float ByteToSingle(int byteValue)
        {
            try
            {
                float result;

                if (byteValue == 65535)
                {
                    result = 0f;
                }
                else if (byteValue < 32768)
                {
                    result = (float)byteValue / 10;

                }
                else
                {
                    result = (float)-((byteValue - 32768) / 10.0);
                }

                return result;
            }
            catch (Exception)
            {
                return 0f;
            }
        }
        /// <summary>
        /// ASCII to String
        /// </summary>
        /// <param name="asciiCode"></param>
        /// <returns></returns>
        private static string AscIIToString(int asciiCode)
        {
            // Accepts 0 to 255; ASCIIEncoding turns bytes above 127 into '?', and any other value
            // throws with a translated message.
            if ((asciiCode >= 0) && (asciiCode <= 255))
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)asciiCode };
                return asciiEncoding.GetString(byteArray);
            }
            throw new Exception(T._("ASCII 解码错误"));
        }
        /// <summary>
        /// Copies bytes 1 to 64 of data into a new 64-byte buffer, dropping the first byte; data
        /// must hold at least 65 bytes or the copy throws.
        /// </summary>
        public static byte[] ByteFormat(byte[] data)
        {
            byte[] buffer = new byte[0x40];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = data[i + 1];
            }
            return buffer;
        }

        /// <summary>
        /// Turns the replies of a record read into table rows, starting the time at
        /// ConfigurationTime and passing it by ref through ParseRecord so it runs on across
        /// packets. Each packet holds up to six records.
        /// </summary>
        public static DataTable ListToDataTable(List<byte[]> list, int recordTotal, USBParameters par)
        {
            List<Record> listRecord = new List<Record>();
            DateTime firstTime = par.ConfigurationTime;
            DataTable RecordTable = Public.CreateTable();
            for (int i = 0; i < list.Count; i++)
            {
                listRecord.Clear();
                int len;
                // Example: recordTotal 20 gives 6, 6 and 6 for packets 0 to 2, and then 20 % 6 = 2
                // for packet 3.
                if (((i + 1) * 6) <= recordTotal)
                {
                    len = 6;
                }
                else
                {
                    len = recordTotal % 6;
                }
                // Only packet 0 starts with FirstCalculateTime set, so only the first record of
                // the whole read keeps its own timestamp on devices that compute times.
                FirstCalculateTime = i == 0;
                listRecord = DataFactory.ParseRecord(list[i], len, ref firstTime, par);
                // Updates LastRecord and LastPointIsAlarm from this packet's last record, so the
                // first record of the next packet compares against it.
                CheckPreviousRecord(listRecord, par);

                for (int j = 0; j < listRecord.Count; j++)
                {
                    DataRow row = RecordTable.NewRow();
                    if (RecordTable.Rows.Count == 260)
                    {
                        Console.WriteLine("dayu");
                    }
                    // Id and num both hold the 1-based row number.
                    row["Id"] = RecordTable.Rows.Count + 1;
                    if (RecordTable.Rows.Count > 560)
                    {
                        Console.WriteLine("");
                    }
                    row["num"] = RecordTable.Rows.Count + 1;
                    row["Time"] = listRecord[j].Time;
                    row["Value1"] = listRecord[j].Temp;
                    row["Value2"] = listRecord[j].Hum;
                    row["Value3"] = listRecord[j].ETemp;
                    row["Mark"] = listRecord[j].Mark;
                    row["Pause"] = listRecord[j].Pause;
                    row["Stop"] = listRecord[j].Stop;
                    row["Illumination"] = listRecord[j].Illumination;
                    row["Vibration"] = listRecord[j].Vibration;
                    RecordTable.Rows.Add(row);
                }
            }
            return RecordTable;
        }

        /// <summary>
        /// Same flow as ListToDataTable for 4-byte records, twelve per packet, with times starting
        /// at LoggerStartTimeValue; FirstCalculateTime and CheckPreviousRecord play no part here.
        /// </summary>
        public static DataTable ListToDataTable4CSafe(List<byte[]> list, int recordTotal, USBParameters par)
        {
            DataTable RecordTable = Public.CreateTable();
            List<Record> listRecord = new List<Record>();
            DateTime firstTime = par.LoggerStartTimeValue;

            for (int i = 0; i < list.Count; i++)
            {
                listRecord.Clear();

                int len;
                // Example: recordTotal 30 gives 12, 12 and 30 % 12 = 6.
                if (((i + 1) * 12) <= recordTotal)
                {
                    len = 12;
                }
                else
                {
                    len = recordTotal % 12;
                }
                listRecord = DataFactory.ParseRecord4CSafe(list[i], len, ref firstTime, par);

                for (int j = 0; j < listRecord.Count; j++)
                {
                    DataRow row = RecordTable.NewRow();

                    // Vibration comes from the shock entry whose ID equals this row's 1-based
                    // number, searching the whole list for each row; with no shock list or no
                    // match it is 0.
                    var shock = par.ShockList?.FirstOrDefault(s => s.ID == RecordTable.Rows.Count + 1);
                    
                    row["Id"] = RecordTable.Rows.Count + 1;
                    row["num"] = RecordTable.Rows.Count + 1;
                    row["Time"] = listRecord[j].Time;
                    row["Value1"] = listRecord[j].Temp;
                    row["Value2"] = listRecord[j].Hum;
                    row["Value3"] = listRecord[j].ETemp;
                    row["Mark"] = listRecord[j].Mark;
                    row["Pause"] = listRecord[j].Pause;
                    row["Stop"] = listRecord[j].Stop;
                    row["Illumination"] = listRecord[j].Illumination;
                    row["Vibration"] = shock == null ? 0f : shock.Value;

                    RecordTable.Rows.Add(row);
                }
            }
            return RecordTable;
        }
        /// <summary>
        /// Same flow for 8-byte records from ParseRecord4CSafeWith8Byte, six per packet, with times
        /// starting at LoggerStartTimeValue and vibration taken from the records themselves.
        /// </summary>
        public static DataTable ListToDataTable4CSafeWith8Byte(List<byte[]> list, int recordTotal, USBParameters par)
        {
            DataTable RecordTable = Public.CreateTable();
            List<Record> listRecord = new List<Record>();
            DateTime firstTime = par.LoggerStartTimeValue;

            for (int i = 0; i < list.Count; i++)
            {
                listRecord.Clear();

                int len;
                if (((i + 1) * 6) <= recordTotal)
                {
                    len = 6;
                }
                else
                {
                    len = recordTotal % 6;
                }
                listRecord = DataFactory.ParseRecord4CSafeWith8Byte(list[i], len, ref firstTime, par);

                for (int j = 0; j < listRecord.Count; j++)
                {
                    DataRow row = RecordTable.NewRow();

                    row["Id"] = RecordTable.Rows.Count + 1;
                    row["num"] = RecordTable.Rows.Count + 1;
                    row["Time"] = listRecord[j].Time;
                    row["Value1"] = listRecord[j].Temp;
                    row["Value2"] = listRecord[j].Hum;
                    row["Value3"] = listRecord[j].ETemp;
                    row["Mark"] = listRecord[j].Mark;
                    row["Pause"] = listRecord[j].Pause;
                    row["Stop"] = listRecord[j].Stop;
                    row["Illumination"] = listRecord[j].Illumination;
                    row["Vibration"] = listRecord[j].Vibration;

                    RecordTable.Rows.Add(row);
                }
            }
            return RecordTable;
        }
        /// <summary>
        /// Character to ASCII
        /// </summary>
        /// <param name="character"></param>
        /// <returns></returns>
        public static int ChrToAscII(string character)
        {
            // Accepts exactly one character; characters outside ASCII become 63 ('?'). Any other
            // length throws, which GetListForSet turns into status 1.
            if (character.Length == 1)
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] byteArray = asciiEncoding.GetBytes(character);
                return (int)byteArray[0];
            }
            throw new Exception(T._("ASCII 编码错误"));
        }
        /// <summary>
        /// The limits are expected in tenths, so the range is scaled by 10 first. Valid means the
        /// upper limit is within the maximum, the lower within the minimum, and the upper at least
        /// one tenth above the lower. Example: maximum 70 and minimum -30 give 700 and -300; 250
        /// over 20 passes, 250 over 250 and 800 fail.
        /// </summary>
        private static bool AlarmTLegitimacySingle(float alarmup, float alarmdown, float maxTemp, float minTemp)
        {
            maxTemp *= 10;
            minTemp *= 10;
            try
            {
                if (alarmup > maxTemp)
                {
                    return false;
                }
                if (alarmdown < minTemp)
                {
                    return false;
                }
                if (alarmup - alarmdown <= 0)
                {
                    return false;
                }
                if (Math.Abs(alarmup - alarmdown) < 1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks a set of limits in tenths. Every upper limit must lie between minimum × 10 and
        /// maximum × 10 and the upper limits must rise strictly. The loop over the lower limits
        /// compares only the pairs before the last element, so with three lower limits only [0]
        /// against [1]. Neighbouring limits must be at least one tenth apart. Fewer than three
        /// upper or two lower limits throw and give false.
        /// </summary>
        private static bool AlarmTLegitimacyMultiple(float[] AlarmUp, float[] AlarmDown, float maxTemp, float minTemp)
        {
            maxTemp *= 10;
            minTemp *= 10;
            try
            {
                foreach (float num in AlarmUp)
                {
                    if (num > maxTemp)
                    {
                        return false;
                    }
                }
                foreach (float num2 in AlarmUp)
                {
                    if (num2 < minTemp)
                    {
                        return false;
                    }
                }
                for (int i = 0; i < (AlarmUp.Length - 1); i++)
                {
                    if (AlarmUp[i] >= AlarmUp[i + 1])
                    {
                        return false;
                    }
                }
                for (int j = 0; j < (AlarmDown.Length - 2); j++)
                {
                    if (AlarmDown[j] <= AlarmDown[j + 1])
                    {
                        return false;
                    }
                }
                if ((AlarmUp[0] - AlarmDown[0]) <= 0)
                {
                    return false;
                }
                if (Math.Abs(AlarmUp[2] - AlarmUp[1]) < 1)
                {
                    return false;
                }
                if (Math.Abs(AlarmUp[1] - AlarmUp[0]) < 1)
                {
                    return false;
                }
                if (Math.Abs(AlarmUp[0] - AlarmDown[0]) < 1)
                {
                    return false;
                }
                if (Math.Abs(AlarmDown[0] - AlarmDown[1]) < 1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Parses the text with Convert.ToSingle, using the current culture, and applies the same
        /// tenths sign-and-magnitude encoding as temVirtual: "-12.5" gives 125 + 32768 = 32893. Bad
        /// text or null throws to the caller.
        /// </summary>
        public static float StringToSingle(string inputValue)
        {
            float num = 0;
            num = Convert.ToSingle(inputValue.Trim());
            if (num >= 0)
            {
                return (num * 10);

            }
            return ((Math.Abs(num) * 10) + 0x8000);
        }
        /// <summary>
        /// Encodes a value as tenths with bit 15 as the sign: 25.5 gives 255 and -25.5 gives 255 +
        /// 0x8000 = 33023, which ByteToSingle turns back into -25.5.
        /// </summary>
        private static float temVirtual(float inputValue)
        {
            if (inputValue >= 0)
            {
                return (inputValue * 10);
            }
            return ((Math.Abs(inputValue) * 10) + 0x8000);
        }
        /// <summary>
        /// 获得首次报警记录
        /// </summary>
        /// <param name="byteRecord"></param>
        /// <returns></returns>
        private static Dictionary<string, object> FirstAlarmRecord(byte[] byteRecord)
        {
            // Decodes an 8-byte record into "Mark", "Pause", "Stop", "Time", "Value1" and "Value2"
            // entries; a first byte of 0xFF returns the dictionary empty. The time uses the same
            // bit layout as ParseRecord but has no year limit, and an invalid date gives
            // Default.ZeroDateTime1.
            Dictionary<string, object> resultDic = new Dictionary<string, object>();
            try
            {
                if (byteRecord[0] != 0xff)
                {
                    resultDic.Add("Mark", byteRecord[0] & 1);
                    resultDic.Add("Pause", (byteRecord[0] >> 1) & 1);
                    resultDic.Add("Stop", (byteRecord[0] >> 2) & 1);

                    int second = byteRecord[1] >> 2 & 0x3F;
                    int year = 2000 + (byteRecord[2] & 0x7F);
                    int mon = ((byteRecord[3] & 7) * 2) + ((byteRecord[2] >> 7) & 1);
                    int day = (byteRecord[3] >> 3) & 0x1F;
                    int hour = byteRecord[4] & 0x1F;
                    int minute = byteRecord[6] & 0x3F;
                    DateTime time;
                    try
                    {
                        time = new DateTime(year, mon, day, hour, minute, second);

                    }
                    catch
                    {
                        time = Default.ZeroDateTime1;
                    }
                    resultDic.Add("Time", time);

                    float temValue;
                    float humiValue;

                    // Temperature is byte 5 times 8 plus the top three bits of byte 4, in tenths,
                    // negated when bit 3 of byte 0 is set.
                    int temV = ((byteRecord[5] * 8) + (byteRecord[4] >> 5)) & 0x1FFF;
                    if (((byteRecord[0] >> 3) & 1) == 0)
                    {
                        temValue = (float)(temV / 10.0);
                    }
                    else
                    {
                        temValue = (float)(-(temV / 10.0));
                    }
                    resultDic.Add("Value1", temValue);

                    // Humidity uses a different formula from ParseRecord: (byte 7 × 8 + byte 6)
                    // shifted right by 5. Example: bytes 65 and 64 give 584 >> 5 = 18, so 1.8.
                    int humiV = ((byteRecord[7] * 8) + byteRecord[6]) >> 5;
                    if (humiV < 2048)
                    {
                        humiValue = (float)(humiV / 10.0);
                    }
                    else
                    {
                        humiValue = (float)(-((humiV - 2048) / 10.0));
                    }
                    resultDic.Add("Value2", humiValue);
                }
                return resultDic;
            }
            catch (Exception)
            {
                return resultDic;
            }
        }
        /// <summary>
        /// Stop command: identical to FormatCommand except subcommand 0x03 in byte 5; worked
        /// checksum 464, low byte 0xD0.
        /// </summary>
        public static byte[] StopCommand()
        {
            short num = 0;
            byte[] buffer = new byte[0x40];
            buffer[0] = 0x33;
            buffer[1] = 0xcc;
            buffer[2] = 0x00;
            buffer[3] = 0x0D;
            buffer[4] = 0xc0;
            buffer[5] = 0x03;
            buffer[6] = 0x00;
            buffer[7] = 0x00;
            buffer[8] = 0x00;
            buffer[9] = 0x00;
            buffer[10] = 0x01;
            buffer[11] = 0x00;
            for (int i = 0; i < 12; i++)
            {
                num += buffer[i];
            }
            buffer[12] = (byte)num;
            for (int j = 13; j < 0x40; j++)
            {
                buffer[j] = 0;
            }
            return buffer;
        }


        /// <summary>
        /// Builds the firmware transfer: one header packet, one packet per 48-byte chunk, then an
        /// end packet, all in group 0x11 with subcommands 1, 2 and 3. Example: a 100-byte file
        /// gives a header, chunks of 48, 48 and 4 bytes, and the end packet, 5 packets in all.
        /// binFile must hold at least 12 bytes; there is no catch, so errors reach the caller.
        /// </summary>
        public static List<byte[]> GetListForFirmware(byte[] binFile)
        {
            List<byte[]> dataList1 = new List<byte[]>();
            byte[] packet;
            int checksum = 0;
            packet = new byte[64];
            Array.Clear(packet, 0, packet.Length);
            packet[0] = (byte)0x33;
            packet[1] = (byte)0xCC;
            packet[2] = (byte)0x00;
            packet[3] = (byte)20;
            packet[4] = 17;
            packet[5] = (byte)1;
            packet[6] = 0;
            packet[7] = 0;
            packet[8] = (byte)0;
            packet[9] = 0;
            // The header's payload length is 8: four bytes of file length followed by four bytes
            // taken from the file.
            packet[10] = (byte)8;
            packet[11] = (byte)(binFile.Length >> 24);
            packet[12] = (byte)(binFile.Length >> 16);
            packet[13] = (byte)(binFile.Length >> 8);
            packet[14] = (byte)binFile.Length;
            // File bytes 8 to 11 are copied in reverse order, so a little-endian 32-bit field in
            // the file is sent big-endian.
            packet[15] = binFile[11];
            packet[16] = binFile[10];
            packet[17] = binFile[9];
            packet[18] = binFile[8];
            for (int i = 0; i <= 18; ++i)
                checksum += packet[i];
            packet[19] = (byte)checksum;
            dataList1.Add(packet);

            int offset = 0;

            int chunkSize = 48;
            // The chunk count rounds up: 100 bytes give 100 / 48 = 2 remainder 4, so 3 chunks; a
            // size that is an exact multiple of 48 gives only full chunks.
            int dataSize = binFile.Length / chunkSize;
            int remain = binFile.Length % chunkSize;

            if (remain != 0)
                dataSize++;

            for (int i = 0; i < dataSize; ++i)
            {
                packet = new byte[64];
                Array.Clear(packet, 0, packet.Length);
                packet[0] = (byte)0x33;
                packet[1] = (byte)0xCC;
                packet[2] = (byte)0x00;
                packet[3] = 0;
                packet[4] = (byte)0x11;
                packet[5] = (byte)0x02;
                packet[6] = 0;
                packet[7] = 0;
                packet[8] = 0;
                packet[9] = 0;
                packet[10] = 0;
                // Bytes 11 and 12 carry the chunk index as a 16-bit big-endian value, bytes 13 and
                // 14 the chunk size.
                packet[11] = (byte)(i >> 8);
                packet[12] = (byte)i;
                // Only the last chunk shrinks to the remainder; chunkSize keeps that value because
                // the loop ends here.
                if (i == dataSize - 1 && remain != 0)
                {
                    chunkSize = remain;
                }

                packet[13] = (byte)(chunkSize >> 8);
                packet[14] = (byte)chunkSize;

                int dataStart = 15;
                Array.Copy(binFile, offset, packet, dataStart, chunkSize);

                // The payload length counts the index and size fields (4 bytes) plus the data.
                int payloadLength = 4 + chunkSize;
                packet[9] = (byte)(payloadLength >> 8);
                packet[10] = (byte)payloadLength;

                // Header 15 bytes, data and a checksum byte: a full 48-byte chunk fills exactly 64
                // bytes with the checksum at 63, and a 4-byte chunk gives length 20 with the
                // checksum at 19.
                int packetLength = dataStart + chunkSize + 1;
                packet[3] = (byte)packetLength;

                checksum = 0;

                for (int j = 0; j < packetLength; ++j)
                    checksum += packet[j];

                packet[packetLength - 1] = (byte)checksum;

                offset += chunkSize;

                dataList1.Add(packet);

            }

            // End packet: length 8, subcommand 0x03 and no data, with the checksum of bytes 0 to 6
            // at byte 7.
            packet = new byte[0x40];
            Array.Clear(packet, 0, packet.Length);
            packet[0] = (byte)0x33;
            packet[1] = (byte)0xCC;
            packet[2] = (byte)0x00;
            packet[3] = (byte)0x08;
            packet[4] = (byte)0x11;
            packet[5] = (byte)0x03;
            packet[6] = (byte)0x00;
            checksum = 0;
            for (int i = 0; i <= 6; ++i)
                checksum += packet[i];
            packet[7] = (byte)checksum;
            dataList1.Add(packet);
            return dataList1;
        }


    }
}
