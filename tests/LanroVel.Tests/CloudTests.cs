using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using LanroVel.Cloud;
using LanroVel.Consts;
using LanroVel.Models;
using LanroVel.Utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LanroVel.Tests
{
    public class CloudTests
    {
        /// <summary>
        /// Points Segment.CloudUrl at a free port of 127.0.0.1, with the platform stand-in
        /// listening there when serve is set; gives the folder it keeps the uploads in.
        /// </summary>
        static string pointCloudAt(bool serve, out HttpListener server)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Segment.CloudUrl = "http://127.0.0.1:" + port + "/upload";
            string dir = Path.Combine(Path.GetTempPath(), "LanroVelTests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string config = Path.Combine(dir, "SysConfig.xml");
            File.WriteAllText(config, "<System><CloudUrl>" + Segment.CloudUrl + "</CloudUrl></System>");
            // With serve false nothing listens on the port, so uploads fail to connect.
            server = serve ? CloudServer.Program.Start(config, Path.Combine(dir, "uploads")) : null;
            return Path.Combine(dir, "uploads");
        }

        /// <summary>
        /// A stored temperature/humidity USB recording of 150 records, read back as the history
        /// list reads it.
        /// </summary>
        static Parameters storedRecording(Db db, out int id)
        {
            USBParameters p = new USBParameters { SerialNum = "C90012345678", SensorTypeHumi = 1, RecordsNumberActual = 150 };
            for (int i = 0; i < 150; i++)
            {
                // Record i is taken at 08:00 plus i minutes with readings 20 + i/10 and 40 + i mod
                // 7; i = 149 gives 34.9 and 42.
                p.RecordDT.Rows.Add(i + 1, i + 1, new DateTime(2024, 5, 1, 8, 0, 0).AddMinutes(i), 20f + i / 10f, 40f + i % 7, 0, 0, 0, 0, 0, "", 0f);
            }
            id = db.AddHistoryRecord(p);
            // Read back from the database so the upload gets the recording as stored.
            return db.GetParametersByIds(new List<int> { id })[0];
        }

        /// <summary>
        /// Uploads through HttpHelper and marks the store row on success as Query/Base's
        /// UploadCompleted does; gives the success and the last progress.
        /// </summary>
        static bool upload(Db db, Parameters p, int id, out Exception error, out string progress)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            bool success = false;
            Exception ex = null;
            string last = "";
            Action<int, int> onProgress = (value, total) => last = value + "/" + total;
            Action<Parameters, int, bool, Exception> onCompleted = (q, i, b, e) =>
            {
                if (b)
                {
                    db.UpdateHistoryRecord(i);
                }
                success = b;
                ex = e;
                done.Set();
            };
            HttpHelper.EUploadProgress += onProgress;
            HttpHelper.EUploadCompleted += onCompleted;
            HttpHelper.AutomaticUpload(p, id);
            Assert.True(done.WaitOne(30000));
            // The events are static; leaving these handlers attached would let a later upload set
            // this test's flags and mark rows in this database.
            HttpHelper.EUploadProgress -= onProgress;
            HttpHelper.EUploadCompleted -= onCompleted;
            error = ex;
            progress = last;
            return success;
        }

        static int cloudStatus(Db db, int id)
        {
            return Convert.ToInt32(db.GetAllStoreData("WHERE parameters_id = " + id).Rows[0]["cloud_upload_status"]);
        }

        [Fact]
        public void StoredRecordingUploadsToThePlatformAndIsMarked()
        {
            Db db = TestEnv.FreshDb();
            HttpListener server;
            string uploads = pointCloudAt(true, out server);
            int id;
            Parameters p = storedRecording(db, out id);
            try
            {
                Exception error;
                string progress;
                Assert.True(upload(db, p, id, out error, out progress), error?.ToString());
                // The last progress report covers all 150 records.
                Assert.Equal("150/150", progress);
            }
            finally
            {
                server.Close();
            }
            Assert.Equal((int)CloudUploadStatus.UploadSuccess, cloudStatus(db, id));

            // Files are concatenated in name order, and the 150 records must come as two files;
            // the sensor checks below compare them with RecordDT row by row.
            List<JToken> kept = Directory.GetFiles(uploads).OrderBy(f => f).SelectMany(f => JArray.Parse(File.ReadAllText(f))).ToList();
            Assert.Equal(2, Directory.GetFiles(uploads).Length);
            Assert.All(kept, e => Assert.Equal("C90012345678", (string)e["source"]["id"]));
            foreach (string sensor in new[] { "temperature", "humidity" })
            {
                string column = sensor == "temperature" ? "Value1" : "Value2";
                // Parsed with the invariant culture so the machine's decimal separator cannot
                // change the values.
                Assert.Equal(p.RecordDT.Rows.Cast<DataRow>().Select(r => Convert.ToSingle(r[column])),
                    kept.Select(e => float.Parse((string)e["events"][sensor]["value"]["value"], System.Globalization.CultureInfo.InvariantCulture)));
            }
        }

        [Fact]
        public void UploadWithThePlatformStoppedFailsAndLeavesTheRow()
        {
            Db db = TestEnv.FreshDb();
            HttpListener server;
            pointCloudAt(false, out server);
            int id;
            Parameters p = storedRecording(db, out id);
            Exception error;
            string progress;
            Assert.False(upload(db, p, id, out error, out progress));
            Assert.IsType<WebException>(error);
            // No progress is reported when the connection fails.
            Assert.Equal("", progress);
            Assert.Equal((int)CloudUploadStatus.NotUploaded, cloudStatus(db, id));
        }

        [Fact]
        public void NetworkWatchAnswersFromTheMachinesInterfaces()
        {
            bool expected = NetworkInterface.GetAllNetworkInterfaces()
                .Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            ManualResetEvent changed = new ManualResetEvent(false);
            CheckNetwork.NetworkChanged += connected => changed.Set();
            CheckNetwork.Run();
            // The change event is expected only when a non-loopback interface is up; otherwise the
            // 3-second wait must time out.
            Assert.Equal(expected, changed.WaitOne(3000));
            Assert.Equal(expected, CheckNetwork.IsNetworkConnected);
        }
    }
}
