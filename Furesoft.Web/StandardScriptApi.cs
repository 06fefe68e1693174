using System;
using System.Collections.Generic;
using System.IO;
using Mono.Net;

namespace Furesoft.Web
{
    /// <summary>
    /// What a script page is handed: the calls that write its output (Functions), the request's
    /// query values as "get" and the output writer as "response" (Variables), and the types it
    /// may use (Types).
    /// </summary>
    public class StandardScriptApi
    {
        public StandardScriptApi(HttpListenerContext p, StreamWriter sw)
        {
            Functions = new Dictionary<string, Delegate>
            {
                { "write", new Action<object>(sw.Write) },
                { "writeline", new Action<object>(sw.WriteLine) }
            };
            Variables = new Dictionary<string, object>
            {
                { "get", Get.Create(p) },
                { "response", sw }
            };
            Types = new Dictionary<string, Type>
            {
                { "DateTime", typeof(DateTime) },
                { "Math", typeof(Math) }
            };
        }

        public IDictionary<string, Delegate> Functions { get; private set; }

        public IDictionary<string, object> Variables { get; private set; }

        public IDictionary<string, Type> Types { get; private set; }
    }
}
