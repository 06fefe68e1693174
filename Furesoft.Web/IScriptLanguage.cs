using System.IO;
using Mono.Net;

namespace Furesoft.Web
{
    /// <summary>
    /// A language the server runs pages in: a page whose file ends with Extension is handed to
    /// Execute with the request's context and a writer over the response.
    /// </summary>
    public abstract class IScriptLanguage
    {
        public abstract string Name { get; }

        public abstract string Extension { get; }

        public abstract void Execute(string src, HttpListenerContext p, WebConfig wc, StreamWriter sw);
    }
}
