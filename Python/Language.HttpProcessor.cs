/*
 * Runs Python source for an HTTP request with IronPython, exposing the request's script variables
 * to the code as globals; the Name and Extension properties identify the language.
 */
using Furesoft.Web;
using Furesoft.Web.Internal;
using IronPython.Hosting;
using Microsoft.Scripting.Hosting;

namespace Python
{
    public class Language:IScriptLanguage
    {
        public override void Execute(string src, HttpProcessor p, WebConfig wc)
        {
            // A new engine and scope per call keep one request's variables out of the next.
            var engine = IronPython.Hosting.Python.CreateEngine();

            ScriptScope scope = engine.CreateScope();
            StandardScriptAPI api = new StandardScriptAPI(p);


            // Variables are copied in before execution so the script can read them as globals.
            foreach (var item in api.Variables)
            {
                scope.SetVariable(item.Key, item.Value);
            }
            
            engine.Execute(src,scope);
        }

        public override string Name
        {
            get { return "Python"; }
        }

        public override string Extension
        {
            get { return ".py"; }
        }
    }
}
