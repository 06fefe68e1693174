/*
 * Holds one request's query values, URL, served folder and listener context for a page; the
 * properties are set only by the constructor.
 */
using System;
using Mono.Net;

namespace Furesoft.Web
{
    public class HttpInfo
    {
        public HttpInfo(Get get, Uri url, string dataDir, HttpListenerContext context)
        {
            Get = get;
            Url = url;
            DataDir = dataDir;
            Context = context;
        }

        public Get Get { get; private set; }

        public Uri Url { get; private set; }

        public string DataDir { get; private set; }

        public HttpListenerContext Context { get; private set; }
    }
}
