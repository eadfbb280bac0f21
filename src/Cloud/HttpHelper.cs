using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using LanroVel.Consts;
using LanroVel.Models;
using Newtonsoft.Json;

namespace LanroVel.Cloud
{
    /// <summary>
    /// Uploads a stored recording to the cloud platform (Segment.CloudUrl) as JSON.
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// Records sent in one request.
        /// </summary>
        const int BatchSize = 100;

        /// <summary>
        /// Records sent so far and the recording's record count; raised on the upload thread.
        /// </summary>
        public static event Action<int, int> EUploadProgress;

        /// <summary>
        /// The recording, its parameters id, success and the error; raised on the upload thread.
        /// </summary>
        public static event Action<Parameters, int, bool, Exception> EUploadCompleted;

        /// <summary>
        /// Starts uploading the recording in the background.
        /// </summary>
        public static void AutomaticUpload(Parameters p, int id)
        {
            // Background thread, so an upload in progress does not keep the program alive at exit.
            // Both events come on this thread, so UI handlers must marshal to the UI thread.
            new Thread(() => upload(p, id)) { IsBackground = true }.Start();
        }

        private static void upload(Parameters p, int id)
        {
            Exception error = null;
            try
            {
                // Every row is converted before the first request, so a row that fails conversion
                // stops the upload before anything is sent.
                List<UploadEntity> entities = new List<UploadEntity>();
                foreach (DataRow row in p.RecordDT.Rows)
                {
                    entities.Add(toEntity(p, row));
                }
                for (int i = 0; i < entities.Count; i += BatchSize)
                {
                    // The last batch takes what is left: 250 records go as 100, 100 and 50.
                    List<UploadEntity> batch = entities.GetRange(i, Math.Min(BatchSize, entities.Count - i));
                    using (WebClient client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        client.UploadString(Segment.CloudUrl, "POST", JsonConvert.SerializeObject(batch));
                    }
                    // Reported only after a batch is accepted; for 250 records this gives 100,
                    // 200, 250.
                    EUploadProgress?.Invoke(i + batch.Count, entities.Count);
                }
            }
            catch (Exception ex)
            {
                // Any failure skips the remaining batches; batches already sent stay sent.
                error = ex;
            }
            // Raised exactly once, on success or failure. An empty recording sends nothing and
            // reports success.
            EUploadCompleted?.Invoke(p, id, error == null, error);
        }

        private static UploadEntity toEntity(Parameters p, DataRow row)
        {
            Dictionary<string, Events> events = new Dictionary<string, Events>();
            // Humidity is only sent when sensor 2 is available; temperature and mark always are.
            events.Add("temperature", new Events { type = "float", value = new FloatValue { value = text(row["Value1"]), unit = p.Sensor1TempUnitDesc } });
            if (p.Sensor2AlarmAviable)
            {
                events.Add("humidity", new Events { type = "float", value = new FloatValue { value = text(row["Value2"]), unit = p.Sensor2HumiUnitDesc } });
            }
            // An empty mark cell counts as not marked.
            events.Add("mark", new Events { type = "bool", value = new BoolValue { value = row["Mark"] != DBNull.Value && Convert.ToInt32(row["Mark"]) != 0 } });
            // "zzz" writes the offset of this machine's zone, such as "+08:00", after the time.
            return new UploadEntity
            {
                source = new Source { id = p.SerialNum, type = p.ModelDesc },
                time = Convert.ToDateTime(row["Time"]).ToString("yyyy-MM-ddTHH:mm:sszzz"),
                events = events
            };
        }

        private static string text(object value)
        {
            // Invariant culture keeps a point as the decimal sign, so 21.5 is never sent as
            // "21,5".
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
