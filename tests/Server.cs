using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Furesoft.Web;

namespace Tests
{
    /// <summary>
    /// One real server for all tests, on a free loopback port, serving tests/Data with the
    /// languages registered as Test registers them.
    /// </summary>
    static class Server
    {
        static readonly string root = Start();

        /// <summary>
        /// A loopback port that no one listens on now.
        /// </summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static string Start()
        {
            int port = FreePort();
            WebServer server = WebServer.Open("server://127.0.0.1:" + port + "/");
            server.WebConfig.DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data") + "/";
            server.WebConfig.ScriptingLanguages.Add(new CSharp.Language());
            server.WebConfig.ScriptingLanguages.Add(new VBNet.Language());
            server.WebConfig.ScriptingLanguages.Add(new Python.Language());
            server.WebConfig.ScriptingLanguages.Add(new ECLang.Language());
            server.WebConfig.ScriptingLanguages.Add(new Boo.Language());
            server.WebConfig.ScriptingLanguages.Add(new JScriptNet.Language());
            server.WebConfig.ScriptingLanguages.Add(new Scheme.Language());
            server.Start();
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// Requests a path without following redirects and gives the status, the body and the
        /// Location header.
        /// </summary>
        public static (int Status, string Body, string Location) Request(string path)
        {
            var request = (HttpWebRequest)WebRequest.Create(root + path);
            request.AllowAutoRedirect = false;
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
                return ((int)response.StatusCode, reader.ReadToEnd(), response.Headers["Location"]);
        }
    }
}
