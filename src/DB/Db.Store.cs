using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using LanroVel.Cloud;
using LanroVel.Consts;
using LanroVel.Models;

namespace LanroVel
{
    /// <summary>
    /// Downloaded recordings: the whole Parameters in table parameters, and the row that the
    /// history list shows in table store.
    /// </summary>
    public partial class Db
    {
        /// <summary>
        /// Stores a downloaded recording and gives its parameters id.
        /// </summary>
        public int AddHistoryRecord(Parameters p)
        {
            // The generated name is written back into p before serializing, so the blob and the
            // store row carry the same name.
            if (string.IsNullOrEmpty(p.DataName))
            {
                p.DataName = p.SerialNum + "_" + DateTime.Now.ToString(Default.DBDataNameDateTimeFormat);
            }
            byte[] data;
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, p);
                data = ms.ToArray();
            }
            // The start is the first read record's Time, or the logger start when no record was
            // read.
            DateTime startedAt = p.RecordDT.Rows.Count > 0 ? Convert.ToDateTime(p.RecordDT.Rows[0]["Time"]) : p.LoggerStartTimeValue;
            // A recording is flagged when the device alarm status or any per-channel alarm flag is
            // nonzero.
            bool warning = p.DeviceAlarmStatusValue != 0
                || p.AlarmStatusUpTempValue.Any(v => v != 0) || p.AlarmStatusDownTempValue.Any(v => v != 0)
                || p.AlarmStatusUpHumiValue.Any(v => v != 0) || p.AlarmStatusDownHumiValue.Any(v => v != 0);
            // The second sensor counts as humidity only when its unit text contains "%"; otherwise
            // it is stored as "Tem".
            bool humidity = p.Sensor2HumiUnitDesc != null && p.Sensor2HumiUnitDesc.Contains("%");
            // The parameters row is written first because its id links the store row. The two
            // inserts use separate connections with no transaction, so a failing store insert
            // leaves the parameters row behind.
            int id = Convert.ToInt32(scalar("INSERT INTO parameters (data) VALUES (@p0); SELECT last_insert_rowid();", data));
            // New rows start unsigned and not uploaded, and sensor1Type is always 'Tem'.
            execute(@"INSERT INTO store (parameters_id, data_name, travel_number, record_count, read_count, max_value1, min_value1, max_value2, min_value2,
  started_at, created_at, signed, warning, cloud_upload_status, temp_unit, sensor1Type, sensor2Type, sensor2_available)
  VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, 0, @p11, 0, @p12, 'Tem', @p13, @p14)",
                id, p.DataName, p.TravelNum, p.RecordsNumberActual, p.RecordDT.Rows.Count, p.MaxTemValue, p.MinTemValue, p.MaxHumiValue, p.MinHumiValue,
                startedAt.ToString(Default.DBDateTimeFormat), DateTime.Now.ToString(Default.DBDateTimeFormat), warning ? 1 : 0,
                p.Sensor1TempUnitDesc, humidity ? "Humi" : "Tem", p.Sensor2AlarmAviable ? 1 : 0);
            return id;
        }

        /// <summary>
        /// The store rows that whereText (an SQL WHERE clause) selects, newest first.
        /// </summary>
        public DataTable GetAllStoreData(string whereText)
        {
            // whereText is placed into the SQL as it stands, so it must be a whole clause
            // beginning with WHERE, or empty for all rows.
            DataTable dt = query("SELECT id, parameters_id, data_name, travel_number, record_count, read_count, max_value1, min_value1, max_value2, min_value2, started_at, created_at, signed, warning, cloud_upload_status, temp_unit, sensor1Type, sensor2Type, sensor2_available FROM store " + whereText + " ORDER BY id DESC");
            // The dates come back as text. A column's type can only change while the table is
            // empty, so the columns are retyped on an empty clone and ImportRow converts each
            // value.
            DataTable typed = dt.Clone();
            typed.Columns["started_at"].DataType = typeof(DateTime);
            typed.Columns["created_at"].DataType = typeof(DateTime);
            foreach (DataRow r in dt.Rows)
            {
                typed.ImportRow(r);
            }
            return typed;
        }

        /// <summary>
        /// The recordings of those parameters ids, in that order.
        /// </summary>
        public List<Parameters> GetParametersByIds(List<int> ids)
        {
            List<Parameters> list = new List<Parameters>();
            foreach (int id in ids)
            {
                object data = scalar("SELECT data FROM parameters WHERE id = @p0", id);
                // An id with no row, or with NULL data, is skipped, so the list can be shorter
                // than ids and positions no longer match.
                if (data is byte[])
                {
                    using (MemoryStream ms = new MemoryStream((byte[])data))
                    {
                        list.Add((Parameters)new BinaryFormatter().Deserialize(ms));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Deletes the recordings of those parameters ids with their store rows.
        /// </summary>
        public bool Delete(List<int> ids)
        {
            int count = 0;
            foreach (int id in ids)
            {
                // Linked rows go first. Only the parameters deletes are counted, so an unknown or
                // repeated id gives false even though the other deletes still ran.
                execute("DELETE FROM store WHERE parameters_id = @p0", id);
                execute("DELETE FROM sign_infos WHERE parameters_id = @p0", id);
                count += execute("DELETE FROM parameters WHERE id = @p0", id);
            }
            return count == ids.Count;
        }

        /// <summary>
        /// Marks the recording of that parameters id as uploaded to the cloud platform.
        /// </summary>
        public bool UpdateHistoryRecord(int id)
        {
            // The key is parameters_id, not the store id; the result is false when no store row
            // has it.
            return execute("UPDATE store SET cloud_upload_status = @p1 WHERE parameters_id = @p0", id, (int)CloudUploadStatus.UploadSuccess) > 0;
        }
    }
}
