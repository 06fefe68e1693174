// Stand-in for Microsoft.JScript.JScriptCodeProvider, which Mono does not ship and no registry
// serves: it turns the JScript .NET of a page (import lines; class NAME extends BASE; function and
// override function members with type annotations; var with or without a type; calls, member
// access, indexing, assignments, string and number literals and +) into C#, and hands that on to the
// framework's CSharpCodeProvider. #line directives keep the compiler's errors on the page's lines.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using CodeDom.Translation;

namespace Microsoft.JScript
{
    /// <summary>
    /// Converts one trimmed line at a time, so a declaration or statement split over several lines,
    /// and any JScript outside the forms listed above, reaches the C# compiler almost as written,
    /// where the JScript .NET compiler parses the whole language; a line not ending in ;, { or }
    /// gets a semicolon appended, and the errors Translate raises itself always give column 1.
    /// </summary>
    public class JScriptCodeProvider : TranslatingCodeProvider
    {
        static readonly Regex Import = new Regex(@"^import\s+([\w.]+)\s*;?$");
        static readonly Regex Class = new Regex(@"^(?:public\s+)?class\s+(\w+)(?:\s+extends\s+([\w.]+))?\s*(\{?)$");
        static readonly Regex Function = new Regex(@"^(?:public\s+)?(override\s+)?function\s+(\w+)\s*\((.*)\)\s*(?::\s*([\w.\[\]]+)\s*)?(\{?)$");
        static readonly Regex Parameter = new Regex(@"^(\w+)\s*(?::\s*([\w.\[\]]+))?$");
        static readonly Regex Var = new Regex(@"^var\s+(\w+)\s*(?::\s*([\w.\[\]]+)\s*)?(=.*?)?;?$");
        static readonly Dictionary<string, string> Types = new Dictionary<string, string>
        {
            { "String", "string" }, { "Number", "double" }, { "boolean", "bool" }, { "Boolean", "bool" }, { "Object", "object" }
        };

        static string Type(Group annotation, string otherwise)
        {
            string type;
            return !annotation.Success ? otherwise : Types.TryGetValue(annotation.Value, out type) ? type : annotation.Value;
        }

        protected override string Translate(string src, CompilerErrorCollection errors)
        {
            var usings = new StringBuilder("using System;\n");
            var body = new StringBuilder();
            string[] lines = src.Replace("\r", "").Split('\n');
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("//"))
                    continue;
                body.Append("#line " + (n + 1) + "\n");
                Match m;
                if ((m = Import.Match(line)).Success)
                    usings.Append("using " + m.Groups[1].Value + ";\n");
                else if ((m = Class.Match(line)).Success)
                    body.Append("public class " + m.Groups[1].Value + (m.Groups[2].Success ? " : " + m.Groups[2].Value : "") + " " + m.Groups[3].Value + "\n");
                else if ((m = Function.Match(line)).Success)
                {
                    var parameters = new List<string>();
                    foreach (string p in m.Groups[3].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        Match pm = Parameter.Match(p.Trim());
                        if (!pm.Success)
                            errors.Add(new CompilerError(null, n + 1, 1, "JS0001", "Malformed parameter '" + p.Trim() + "'"));
                        parameters.Add(Type(pm.Groups[2], "object") + " " + pm.Groups[1].Value);
                    }
                    body.Append("public " + (m.Groups[1].Success ? "override " : "") + Type(m.Groups[4], "void")
                        + " " + m.Groups[2].Value + "(" + string.Join(", ", parameters) + ") " + m.Groups[5].Value + "\n");
                }
                else if (line.StartsWith("class ") || line.StartsWith("function ") || line.Contains(" function "))
                    errors.Add(new CompilerError(null, n + 1, 1, "JS0002", "Malformed declaration '" + line + "'"));
                else
                {
                    if ((m = Var.Match(line)).Success)
                        line = Type(m.Groups[2], m.Groups[3].Success ? "var" : "object") + " " + m.Groups[1].Value + " " + m.Groups[3].Value;
                    line = DoubleQuoted(line);
                    body.Append(line + (line.EndsWith(";") || line.EndsWith("{") || line.EndsWith("}") ? "" : ";") + "\n");
                }
            }
            return usings.Append(body).ToString();
        }
    }
}
