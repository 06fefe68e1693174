/*
 * Runs Scheme source for one web request by compiling it, binding the request's script variables
 * into a new module, then executing it there.
 */
using Furesoft.Web;
using IronScheme;
using IronScheme.Runtime;
using IronScheme.Scripting;
using IronScheme.Scripting.Hosting;

namespace Scheme
{
    public class Language : IScriptLanguage
    {
        public override string Name => "Scheme";
        public override string Extension => ".sls";

        public override void Execute(string src, Mono.Net.HttpListenerContext p, WebConfig wc, System.IO.StreamWriter sw)
        {
            var code = RuntimeExtensions.ScriptEngine.CompileCode(src);
            IScriptModule module = code.MakeModule("web");

            var variables = new StandardScriptApi(p, sw).Variables;

            // Bindings must be set before Execute so the script can see them as module variables
            // while it runs.
            foreach (var item in variables)
            {
                module.SetVariable(item.Key, item.Value);
            }

            code.Execute(module);
        }
    }
}
