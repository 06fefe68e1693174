/*
 * Runs Python source with IronPython for one web request, first setting every variable from a
 * StandardScriptApi built on the request context and output writer into the script's scope.
 */
using Furesoft.Web;
using IronPython.Hosting;
using Microsoft.Scripting.Hosting;
using Mono.Net;
using System.IO;

namespace Python
{
    public class Language : IScriptLanguage
    {
        public override void Execute(string src, HttpListenerContext p, WebConfig wc, StreamWriter sw)
        {
            // A fresh engine and scope are created on each call, so nothing a script defines
            // carries over to later requests.
            ScriptEngine engine = IronPython.Hosting.Python.CreateEngine();
            ScriptScope scope = engine.CreateScope();
            StandardScriptApi api = new StandardScriptApi(p, sw);
            foreach (var item in api.Variables)
            {
                scope.SetVariable(item.Key, item.Value);
            }
            engine.Execute(src, scope);
        }

        public override string Name { get { return "Python"; } }

        public override string Extension { get { return ".py"; } }
    }
}
