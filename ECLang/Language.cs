/*
 * Runs a script for a web request: it creates an engine, registers the functions, variables and
 * types of a standard API bound to the request context and writer, then executes the source.
 */
using Furesoft.Web;
using Mono.Net;

namespace ECLang
{
    public class Language : IScriptLanguage
    {
        public override string Name
        {
            get { return "ECLang"; }
        }

        public override string Extension
        {
            get { return ".ec"; }
        }

        public override void Execute(string src, HttpListenerContext p, WebConfig wc, System.IO.StreamWriter sw)
        {
            // A new engine is made on each call.
            var engine = new Engine();
            var api = new StandardScriptApi(p, sw);

            foreach (var fun in api.Functions)
            {
                engine.AddItem(fun.Key, fun.Value);
            }

            foreach (var variable in api.Variables)
            {
                engine.AddItem(variable.Key, variable.Value);
            }

            foreach (var type in api.Types)
            {
                engine.AddItem(type.Key, type.Value);
            }

            // Runs only after all API items are registered, so the script can use them.
            engine.Execute(src);
        }
    }
}
