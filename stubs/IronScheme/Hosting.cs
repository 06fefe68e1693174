// Stand-in for the IronScheme hosting calls that 006_Scheme makes, since no registry serves
// IronScheme: RuntimeExtensions.ScriptEngine compiles Scheme source (CompileCode), a module binds
// variables (MakeModule, SetVariable) and Execute evaluates the source in it with a small evaluator.
using System.Collections.Generic;
using IronScheme.Scripting;
using IronScheme.Scripting.Hosting;

namespace IronScheme
{
    public static class RuntimeExtensions
    {
        public static readonly ScriptEngine ScriptEngine = new ScriptEngine();
    }
}

namespace IronScheme.Scripting.Hosting
{
    public interface IScriptModule
    {
        void SetVariable(string name, object value);
    }

    public class ScriptEngine
    {
        /// <summary>
        /// Reads the source; a syntax error raises here, before any of it runs.
        /// </summary>
        public CompiledCode CompileCode(string src)
        {
            return new CompiledCode(Reader.ReadAll(src));
        }
    }
}

namespace IronScheme.Scripting
{
    public class CompiledCode
    {
        readonly List<object> forms;

        internal CompiledCode(List<object> forms)
        {
            this.forms = forms;
        }

        public IScriptModule MakeModule(string name)
        {
            return new Module();
        }

        public object Execute(IScriptModule module)
        {
            object result = Runtime.Builtins.Unspecified;
            foreach (object form in forms)
                result = Evaluator.Eval(form, ((Module)module).Globals);
            return result;
        }
    }

    class Module : IScriptModule
    {
        public Module()
        {
            Globals = new Environment(Evaluator.Builtins);
        }

        public Environment Globals { get; private set; }

        public void SetVariable(string name, object value)
        {
            Globals.Define(name, value);
        }
    }
}
