// Shared by the Boo and JScript .NET stand-ins (stubs/Boo, stubs/JScript): a CodeDomProvider that
// turns each source into C# and hands it on to the framework's CSharpCodeProvider.
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.CSharp;

namespace CodeDom.Translation
{
    public abstract class TranslatingCodeProvider : CodeDomProvider
    {
        static readonly Regex SingleQuoted = new Regex(@"""(?:\\.|[^""\\])*""|'((?:\\.|[^'\\])*)'");

        /// <summary>
        /// Turns one source into C#; what it cannot read goes into errors, with its line.
        /// </summary>
        protected abstract string Translate(string src, CompilerErrorCollection errors);

        public override CompilerResults CompileAssemblyFromSource(CompilerParameters options, params string[] sources)
        {
            var errors = new CompilerErrorCollection();
            string[] csharp = sources.Select(s => Translate(s, errors)).ToArray();
            if (errors.HasErrors)
            {
                var results = new CompilerResults(options.TempFiles);
                results.Errors.AddRange(errors);
                return results;
            }
            return new CSharpCodeProvider().CompileAssemblyFromSource(options, csharp);
        }

        /// <summary>
        /// Writes the line's single-quoted strings in double quotes, as C# has them.
        /// </summary>
        protected static string DoubleQuoted(string line)
        {
            return SingleQuoted.Replace(line, q => q.Groups[1].Success
                ? "\"" + q.Groups[1].Value.Replace("\\'", "'").Replace("\"", "\\\"") + "\"" : q.Value);
        }

        [Obsolete]
        public override ICodeGenerator CreateGenerator()
        {
            throw new NotSupportedException();
        }

        [Obsolete]
        public override ICodeCompiler CreateCompiler()
        {
            throw new NotSupportedException();
        }
    }
}
