// A stand-in for the cloud platform: an HTTP server on 127.0.0.1, at the port of the settings
// file's CloudUrl, that takes the uploads LanroVel.Cloud.HttpHelper posts and keeps each in a file.
// Usage: CloudServer.exe <SysConfig.xml> [folder for the uploads, default "uploads" beside the exe]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static class Program
    {
        static int kept;

        static void Main(string[] args)
        {
            HttpListener listener = Start(args[0], args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uploads"));
            foreach (string prefix in listener.Prefixes)
            {
                Console.WriteLine("Cloud platform stand-in listening on " + prefix);
            }
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Listens on 127.0.0.1 at the port of the settings file's CloudUrl and keeps the uploads
        /// posted to its path in dir; Stop the listener to stop the server.
        /// </summary>
        public static HttpListener Start(string sysConfigPath, string dir)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(sysConfigPath);
            Uri url = new Uri(xml.SelectSingleNode("System/CloudUrl").InnerText.Trim());
            Directory.CreateDirectory(dir);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + url.Port + "/");
            listener.Start();
            new Thread(() => serve(listener, url.AbsolutePath, dir)) { IsBackground = true }.Start();
            return listener;
        }

        static void serve(HttpListener listener, string path, string dir)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                int status = 404;
                if (context.Request.Url.AbsolutePath == path)
                {
                    status = context.Request.HttpMethod != "POST" ? 405 : keep(context.Request, dir);
                }
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { success = status == 200 }));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// 200 with the upload kept in a file when it is a JSON array of entities, each with a
        /// source id, a time and at least one event; 400 otherwise.
        /// </summary>
        static int keep(HttpListenerRequest request, string dir)
        {
            string text = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            try
            {
                JArray uploads = JArray.Parse(text);
                if (uploads.Count == 0)
                {
                    return 400;
                }
                foreach (JToken upload in uploads)
                {
                    JObject events = upload["events"] as JObject;
                    // Newtonsoft reads a date-time string as a Date token.
                    if (string.IsNullOrEmpty((string)upload.SelectToken("source.id")) || upload["time"] == null
                        || upload["time"].Type != JTokenType.Date || events == null || !events.HasValues)
                    {
                        return 400;
                    }
                }
            }
            catch (Exception)
            {
                return 400;
            }
            kept++;
            File.WriteAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + kept.ToString("D6") + ".json"), text);
            return 200;
        }
    }
}
