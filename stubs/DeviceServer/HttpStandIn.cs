// Base of the server stand-ins of this folder: an HttpListener on 127.0.0.1 that hands each
// request to the stand-in and writes its answer; started in-process by the tests or by Program.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceServer
{
    public abstract class HttpStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly int Port;
        /// <summary>The address the program is pointed at, ending with '/'.</summary>
        public string Url => "http://127.0.0.1:" + Port + "/";

        protected HttpStandIn(int port = 0)
        {
            Port = port == 0 ? FreePort() : port;
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true, Name = GetType().Name }.Start();
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Answers one request: status, content type and body.</summary>
        protected abstract (int status, string contentType, string body) Answer(string method, string path, string query, string contentType, string body);

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Reply(context));
            }
        }

        private void Reply(HttpListenerContext context)
        {
            var request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            (int status, string contentType, string text) answer;
            try
            {
                answer = Answer(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query, request.ContentType ?? "", body);
            }
            catch (Exception ex)
            {
                answer = (500, "text/plain", ex.ToString());
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer.text ?? "");
            // A stand-in closed while a request is still being answered drops that answer.
            try
            {
                context.Response.StatusCode = answer.status;
                context.Response.ContentType = answer.contentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is HttpListenerException) { }
        }

        public virtual void Dispose()
        {
            listener.Close();
        }
    }
}
