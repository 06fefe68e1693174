/*
 * Serves files from WebConfig.DataDir over HTTP. Open builds the listening prefix, and Start runs
 * an accept loop on a background thread. Serve maps each request path to a file, then either sends
 * it as it is or hands it to the script language whose Extension matches. DataDir and the
 * languages must be set on WebConfig before requests arrive, since Serve reads them on every
 * request.
 */
using System;
using System.IO;
using System.Threading;
using Mono.Net;

namespace Furesoft.Web
{
    public class WebServer
    {
        readonly HttpListener listener = new HttpListener();

        public WebConfig WebConfig { get; private set; }

        WebServer()
        {
            WebConfig = new WebConfig();
        }

        /// <summary>
        /// Opens a server for an address such as "server://127.0.0.1:8080/"; it listens over
        /// HTTP on that host and port once started.
        /// </summary>
        public static WebServer Open(string address)
        {
            var uri = new Uri(address);
            var server = new WebServer();
            server.listener.Prefixes.Add("http://" + uri.Host + ":" + uri.Port + "/");
            return server;
        }

        /// <summary>
        /// Starts listening and returns; each request is served on a pool thread.
        /// </summary>
        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    // GetContext blocks until a request arrives; the loop never exits, and as a
                    // background thread it does not keep the process alive.
                    ThreadPool.QueueUserWorkItem(_ => Serve(context));
                }
            }) { IsBackground = true }.Start();
        }

        void Serve(HttpListenerContext p)
        {
            var sw = new StreamWriter(p.Response.OutputStream);
            try
            {
                string file = WebConfig.DataDir + Uri.UnescapeDataString(p.Request.Url.AbsolutePath).TrimStart('/');
                // Path.GetExtension includes the dot, which matches Extension values such as
                // ".cs".
                var language = WebConfig.ScriptingLanguages.Find(l => l.Extension == Path.GetExtension(file));
                if (!File.Exists(file))
                {
                    p.Response.StatusCode = 404;
                    sw.Write("Not found: " + p.Request.Url.AbsolutePath);
                }
                else if (language == null)
                {
                    byte[] content = File.ReadAllBytes(file);
                    p.Response.OutputStream.Write(content, 0, content.Length);
                }
                else
                {
                    p.Response.ContentType = "text/html; charset=utf-8";
                    language.Execute(File.ReadAllText(file), p, WebConfig, sw);
                }
            }
            catch (Exception e)
            {
                p.Response.StatusCode = 500;
                sw.Write(e.Message);
            }
            // Both the success and error paths reach this flush, so page text or the error message
            // is written before the response closes.
            sw.Flush();
            p.Response.Close();
        }
    }
}
