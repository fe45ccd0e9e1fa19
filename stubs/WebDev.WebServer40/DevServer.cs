// Stand-in for Visual Studio's ASP.NET development server (WebDev.WebServer40.EXE), a host program
// that isn't rebuilt: it takes /port:N /path:DIR /vpath:V and serves that folder's ASP.NET pages on
// that port, on all addresses, until it is killed. ASP.NET is hosted in its own application domain
// (this assembly must stand in the site's bin/), with an HttpListener there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebDev.WebServer40
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Dictionary<string, string> options = args.Select(a => a.Split(new[] { ':' }, 2))
                .ToDictionary(a => a[0].TrimStart('/').ToLowerInvariant(), a => a.Length > 1 ? a[1].Trim('"') : "");
            string path = Path.GetFullPath(options["path"].Replace('\\', '/'));
            string vpath = options.ContainsKey("vpath") ? options["vpath"] : "/";
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), vpath, path);
            host.Serve(int.Parse(options["port"]), vpath, path);
        }
    }

    /// <summary>Lives in the site's application domain and serves its requests.</summary>
    public class Host : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Serve(int port, string vpath, string path)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + vpath.TrimEnd('/') + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { HttpRuntime.ProcessRequest(new WorkerRequest(context, vpath, path)); });
            }
        }
    }

    /// <summary>One request: its method, headers and body in, its status, headers and body out.</summary>
    public class WorkerRequest : SimpleWorkerRequest
    {
        private readonly HttpListenerContext context;
        private readonly byte[] body;
        private readonly MemoryStream output = new MemoryStream();

        public WorkerRequest(HttpListenerContext context, string vpath, string path)
            : base(Page(context, vpath, path), context.Request.Url.Query.TrimStart('?'), null)
        {
            this.context = context;
            MemoryStream input = new MemoryStream();
            context.Request.InputStream.CopyTo(input);
            body = input.ToArray();
        }

        /// <summary>The page under the site; a folder gives its Default.aspx, as the real server does.</summary>
        private static string Page(HttpListenerContext context, string vpath, string path)
        {
            string page = context.Request.Url.AbsolutePath.Substring(vpath.TrimEnd('/').Length).TrimStart('/');
            if ((page == "" || page.EndsWith("/")) && File.Exists(Path.Combine(path, page, "Default.aspx")))
            {
                page += "Default.aspx";
            }
            return page;
        }

        public override string GetHttpVerbName()
        {
            return context.Request.HttpMethod;
        }

        public override string GetKnownRequestHeader(int index)
        {
            return context.Request.Headers[GetKnownRequestHeaderName(index)];
        }

        public override string GetUnknownRequestHeader(string name)
        {
            return context.Request.Headers[name];
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            return context.Request.Headers.AllKeys.Where(k => GetKnownRequestHeaderIndex(k) < 0)
                .Select(k => new[] { k, context.Request.Headers[k] }).ToArray();
        }

        public override string GetRemoteAddress()
        {
            return context.Request.RemoteEndPoint.Address.ToString();
        }

        public override byte[] GetPreloadedEntityBody()
        {
            return body;
        }

        public override bool IsEntireEntityBodyIsPreloaded()
        {
            return true;
        }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            context.Response.StatusCode = statusCode;
            context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
            {
                context.Response.ContentType = value;
            }
            else if (!name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase) && !name.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
            {
                context.Response.AddHeader(name, value);
            }
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            output.Write(data, 0, length);
        }

        /// <summary>
        /// Does nothing in this stub: the body is held in memory and sent only at EndOfRequest, so
        /// output a page flushes early is not streamed, unlike the real server.
        /// </summary>
        public override void FlushResponse(bool finalFlush)
        {
        }

        public override void EndOfRequest()
        {
            context.Response.ContentLength64 = output.Length;
            output.WriteTo(context.Response.OutputStream);
            context.Response.Close();
        }
    }
}
