// Stand-in for the company's portal servers (www.portal.example, portal.example, www.taxhelper.example, …):
// the SOAP web service (site/api/webservice.asmx, run by ASP.NET in its own app domain), the content pages,
// the payment pages (orders stay unpaid until a test calls /stub/pay), images and downloads.
// Reached through http_proxy, so it answers whatever host name the request names.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace PortalServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            // The exe sits in site/bin/, so the site folder is the parent of its folder.
            string site = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetFullPath(typeof(Program).Assembly.Location)));
            Gate gate = (Gate)ApplicationHost.CreateApplicationHost(typeof(Gate), "/", site);
            gate.Run(port);
        }
    }

    /// <summary>Lives in the ASP.NET app domain: takes each request and answers it or hands it to ASP.NET.</summary>
    public class Gate : MarshalByRefObject
    {
        /// <summary>
        /// Returning null gives this remoted Gate an unlimited lease, unlike the default
        /// MarshalByRefObject lease, which expires; Main holds it from another app domain while Run
        /// loops forever.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Run(int port)
        {
            Store.Load(HttpRuntime.AppDomainAppPath);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            Console.WriteLine("PortalServer: listening on port " + port + ", site " + HttpRuntime.AppDomainAppPath);
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { Serve(c); });
            }
        }

        private static void Serve(HttpListenerContext c)
        {
            try
            {
                MemoryStream body = new MemoryStream();
                c.Request.InputStream.CopyTo(body);
                string path = c.Request.Url.AbsolutePath;
                if (path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
                {
                    HttpRuntime.ProcessRequest(new Worker(path.Substring(1), c.Request.Url.Query.TrimStart('?'), c, body.ToArray()));
                    return;
                }
                string form = Encoding.UTF8.GetString(body.ToArray());
                string type;
                byte[] reply = Pages.Answer(path, HttpUtility.ParseQueryString(c.Request.Url.Query), HttpUtility.ParseQueryString(form), out type);
                if (reply == null)
                {
                    string file = Path.Combine(HttpRuntime.AppDomainAppPath, path.TrimStart('/'));
                    if (!path.StartsWith("/bin/") && !path.StartsWith("/App_Data/") && File.Exists(file))
                    {
                        reply = File.ReadAllBytes(file);
                        type = MimeMapping.GetMimeMapping(file);
                    }
                    else
                    {
                        c.Response.StatusCode = 404;
                        reply = Encoding.UTF8.GetBytes("not found: " + path);
                        type = "text/plain; charset=utf-8";
                    }
                }
                Reply(c, reply, type);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                c.Response.StatusCode = 500;
                c.Response.Close();
            }
        }

        internal static void Reply(HttpListenerContext c, byte[] data, string type)
        {
            if (type != null)
                c.Response.ContentType = type;
            c.Response.KeepAlive = false;
            c.Response.AddHeader("Proxy-Connection", "close"); // what a client behind http_proxy reads
            c.Response.ContentLength64 = data.Length;
            c.Response.OutputStream.Write(data, 0, data.Length);
            c.Response.Close();
        }
    }

    /// <summary>Hands one HttpListener request to ASP.NET and collects its answer.</summary>
    internal class Worker : SimpleWorkerRequest
    {
        private readonly HttpListenerContext c;
        private readonly string page;
        private readonly byte[] body;
        private readonly MemoryStream output = new MemoryStream();
        private string type;

        public Worker(string page, string query, HttpListenerContext c, byte[] body) : base(page, query, TextWriter.Null)
        {
            this.c = c;
            this.page = page;
            this.body = body;
        }

        public override string GetUriPath() { return "/" + page; }
        public override string GetFilePath() { return "/" + page; }
        public override string GetPathInfo() { return ""; }
        public override string GetFilePathTranslated() { return Path.Combine(HttpRuntime.AppDomainAppPath, page); }

        public override string GetHttpVerbName() { return c.Request.HttpMethod; }
        public override string GetKnownRequestHeader(int index) { return c.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return c.Request.Headers[name]; }
        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override void SendStatus(int statusCode, string statusDescription) { c.Response.StatusCode = statusCode; }
        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            // Content-Length and the connection headers are dropped because Reply sets the length
            // of the whole buffered body itself and closes the connection on each reply.
            if (name == "Content-Type")
                type = value;
            else if (name != "Content-Length" && name != "Transfer-Encoding" && name != "Connection" && name != "Keep-Alive")
                c.Response.AddHeader(name, value);
        }

        /// <summary>
        /// SimpleWorkerRequest writes these bytes to the TextWriter given to its constructor, which
        /// here is TextWriter.Null. This override buffers them instead, so that EndOfRequest can
        /// send the whole SOAP answer in one Reply.
        /// </summary>
        public override void SendResponseFromMemory(byte[] data, int length) { output.Write(data, 0, length); }

        public override void FlushResponse(bool finalFlush) { }
        public override void EndOfRequest() { Gate.Reply(c, output.ToArray(), type); }
    }
}
