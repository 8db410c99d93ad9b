// Stand-in for the product maker's update server (the one AccessComm.baseurl names): a small HTTP
// server on 127.0.0.1 that answers the update check and download from a folder of files and a
// version, and records feedback messages to a file.
//   GET  GetUpdateInfo.aspx?pid=KEY        "name:size,name:size;total size;version"
//   GET  GetFile.aspx?pid=KEY&fn=NAME      the file NAME of the folder
//   POST FeedBack.aspx?pid=KEY (form)      appends the form's fields to the feedback file
// Start: mono UpdateServer.exe PORT FOLDER VERSION [FEEDBACKFILE (default feedback.log)]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace UpdateServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: UpdateServer.exe PORT FOLDER VERSION [FEEDBACKFILE]");
                Environment.Exit(2);
            }
            Start(int.Parse(args[0]), args[1], args[2], args.Length > 3 ? args[3] : "feedback.log");
            Console.WriteLine("UpdateServer on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts serving on a background thread; Stop the listener to end.</summary>
        public static HttpListener Start(int port, string folder, string version, string feedbackFile)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { break; }
                    try { Answer(context, folder, version, feedbackFile); }
                    catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
                    finally { context.Response.Close(); }
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, string folder, string version, string feedbackFile)
        {
            HttpListenerRequest request = context.Request;
            // The program asks for baseurl + "/GetFile.aspx", so the path may start with "//".
            string page = request.Url.AbsolutePath.TrimStart('/').ToLowerInvariant();
            byte[] body;
            if (page == "getupdateinfo.aspx")
            {
                FileInfo[] files = new DirectoryInfo(folder).GetFiles().OrderBy(f => f.Name).ToArray();
                body = Encoding.UTF8.GetBytes(string.Join(",", files.Select(f => f.Name + ":" + f.Length)) + ";" + files.Sum(f => f.Length) + ";" + version);
            }
            else if (page == "getfile.aspx")
            {
                string name = request.QueryString["fn"] ?? "";
                string path = Path.Combine(folder, Path.GetFileName(name));
                if (name != Path.GetFileName(name) || !File.Exists(path))
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                body = File.ReadAllBytes(path);
            }
            else if (page == "feedback.aspx" && request.HttpMethod == "POST")
            {
                string form;
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    form = reader.ReadToEnd();
                var fields = HttpUtility.ParseQueryString(form, Encoding.UTF8);
                StringBuilder record = new StringBuilder();
                record.AppendLine("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] pid=" + request.QueryString["pid"]);
                foreach (string key in fields.AllKeys)
                    record.AppendLine(key + ": " + fields[key]);
                File.AppendAllText(feedbackFile, record.AppendLine().ToString(), new UTF8Encoding(false));
                body = Encoding.UTF8.GetBytes("OK");
            }
            else
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.ContentType = page == "getfile.aspx" ? "application/octet-stream" : "text/plain; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
