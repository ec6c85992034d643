// Stands in for HslCommunication (not served by any registry): Enthernet.HttpServer, a small web
// server over HttpListener that passes each request and its body to HandleRequestFunc and sends
// back the text that it returns.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace HslCommunication.Enthernet
{
    public class HttpServer
    {
        private HttpListener listener;

        /// <summary>Called with the request, the response and the request body read as UTF-8; returns the answer text.</summary>
        public Func<HttpListenerRequest, HttpListenerResponse, string, string> HandleRequestFunc { get; set; }

        /// <summary>The port given to Start.</summary>
        public int Port { get; private set; }

        public void Start(int port)
        {
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            HttpListener current = listener;
            new Thread(() => Loop(current)) { IsBackground = true, Name = "HttpServer " + port }.Start();
        }

        public void Close()
        {
            listener?.Close();
            listener = null;
        }

        private void Loop(HttpListener source)
        {
            while (source.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = source.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                string content;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    content = reader.ReadToEnd();

                string result = HandleRequestFunc != null
                    ? HandleRequestFunc(context.Request, context.Response, content)
                    : "This is HslWebServer, Thank you for use!";
                byte[] buffer = Encoding.UTF8.GetBytes(result ?? string.Empty);
                context.Response.ContentEncoding = Encoding.UTF8;
                context.Response.ContentLength64 = buffer.Length;
                context.Response.OutputStream.Write(buffer, 0, buffer.Length);
            }
            catch (Exception)
            {
                context.Response.StatusCode = 500;
            }
            finally
            {
                try
                {
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
