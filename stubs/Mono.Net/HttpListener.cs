// Stand-in for Mono.Net, which no registry serves: the listener, its context, request and response,
// handing on to the framework's System.Net.HttpListener. A response keeps what is written to it and
// sends it when it is closed, so its status can still be set while a page runs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;

namespace Mono.Net
{
    /// <summary>
    /// Each wrapper forwards to the framework object it holds, except the response body: Close sets
    /// ContentLength64 from the buffered bytes, copies them out and closes the framework response,
    /// so bytes written after Close, or to a response never closed, are never sent.
    /// </summary>
    public class HttpListener
    {
        readonly System.Net.HttpListener inner = new System.Net.HttpListener();

        public ICollection<string> Prefixes
        {
            get { return inner.Prefixes; }
        }

        public void Start()
        {
            inner.Start();
        }

        public HttpListenerContext GetContext()
        {
            return new HttpListenerContext(inner.GetContext());
        }
    }

    public class HttpListenerContext
    {
        public HttpListenerContext(System.Net.HttpListenerContext context)
        {
            Request = new HttpListenerRequest(context.Request);
            Response = new HttpListenerResponse(context.Response);
        }

        public HttpListenerRequest Request { get; private set; }

        public HttpListenerResponse Response { get; private set; }
    }

    public class HttpListenerRequest
    {
        readonly System.Net.HttpListenerRequest inner;

        public HttpListenerRequest(System.Net.HttpListenerRequest request)
        {
            inner = request;
        }

        public Uri Url
        {
            get { return inner.Url; }
        }

        public NameValueCollection QueryString
        {
            get { return inner.QueryString; }
        }
    }

    public class HttpListenerResponse
    {
        readonly System.Net.HttpListenerResponse inner;
        readonly MemoryStream body = new MemoryStream();

        public HttpListenerResponse(System.Net.HttpListenerResponse response)
        {
            inner = response;
        }

        public Stream OutputStream
        {
            get { return body; }
        }

        public int StatusCode
        {
            get { return inner.StatusCode; }
            set { inner.StatusCode = value; }
        }

        public string ContentType
        {
            get { return inner.ContentType; }
            set { inner.ContentType = value; }
        }

        public void Redirect(string url)
        {
            inner.Redirect(url);
        }

        public void Close()
        {
            inner.ContentLength64 = body.Length;
            body.WriteTo(inner.OutputStream);
            inner.Close();
        }
    }
}
