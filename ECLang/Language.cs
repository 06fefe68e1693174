using System.Collections.Generic;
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

        /// <summary>
        /// Each call builds a fresh Engine and API, so script state never carries over between
        /// requests. Functions, variables and types share one namespace via AddItem, and are all
        /// added before the script runs.
        /// </summary>
        public override void Execute(string src, HttpListenerContext p, WebConfig wc, System.IO.StreamWriter sw)
        {
            var lang = new Engine();
            var api = new StandardScriptApi(p, sw);

            foreach (var fun in api.Functions)
            {
                lang.AddItem(fun.Key, fun.Value);
            }

            // The cast throws InvalidCastException if Variables is not a Dictionary<string,
            // object>.
            foreach (var fun in (Dictionary<string, object>)api.Variables)
            {
                lang.AddItem(fun.Key, fun.Value);
            }

            foreach (var fun in api.Types)
            {
                lang.AddItem(fun.Key, fun.Value);
            }

            lang.Execute(src);
        }
    }
}
