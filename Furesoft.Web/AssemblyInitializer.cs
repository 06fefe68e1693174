using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;

namespace Furesoft.Web
{
    public static class AssemblyInitializer
    {
        /// <summary>
        /// Compiles a page in memory against the framework, this assembly and the listener's. The
        /// compiler's errors are written to sw, and the page then fails.
        /// </summary>
        public static Assembly Init(CodeDomProvider provider, string src, StreamWriter sw)
        {
            var param = new CompilerParameters { GenerateInMemory = true };
            param.ReferencedAssemblies.Add("System.dll");
            param.ReferencedAssemblies.Add(typeof(Page).Assembly.Location);
            param.ReferencedAssemblies.Add(typeof(Mono.Net.HttpListenerContext).Assembly.Location);
            CompilerResults results = provider.CompileAssemblyFromSource(param, src);
            if (results.Errors.HasErrors)
            {
                foreach (CompilerError error in results.Errors)
                    sw.WriteLine(error);
                sw.Flush();
                throw new InvalidOperationException("The page did not compile.");
            }
            return results.CompiledAssembly;
        }
    }
}
