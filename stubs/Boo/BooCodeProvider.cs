// Stand-in for Boo.Lang.CodeDom.BooCodeProvider, which no registry serves: it turns the Boo of a page
// (import lines; classes with a base; def and override def methods with indented bodies; calls,
// member access, indexing, assignments, string and number literals and +) into C#, and hands that
// on to the framework's CSharpCodeProvider. #line directives keep the compiler's errors on the Boo
// lines.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using CodeDom.Translation;

namespace Boo.Lang.CodeDom
{
    public class BooCodeProvider : TranslatingCodeProvider
    {
        static readonly Regex Import = new Regex(@"^import\s+([\w.]+)$");
        static readonly Regex Class = new Regex(@"^class\s+(\w+)\s*(?:\(\s*([\w.]+)\s*\))?\s*:$");
        static readonly Regex Def = new Regex(@"^(override\s+)?def\s+(\w+)\s*\((.*)\)\s*(?:as\s+([\w.\[\]]+)\s*)?:$");
        static readonly Regex Parameter = new Regex(@"^(\w+)\s*(?:as\s+([\w.\[\]]+))?$");
        static readonly Regex Assign = new Regex(@"^(\w+)\s*=(?!=)");

        /// <summary>
        /// Only import, class, def and one-line statements are read here; a block opener such as
        /// if, for or while is reported as BOO0002, unlike Boo, which compiles them.
        /// </summary>
        protected override string Translate(string src, CompilerErrorCollection errors)
        {
            var usings = new StringBuilder("using System;\n");
            var body = new StringBuilder();
            var blocks = new Stack<int>();
            HashSet<string> locals = null;
            string[] lines = src.Replace("\r", "").Split('\n');
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#") || line.StartsWith("//"))
                    continue;
                int indent = lines[n].Length - lines[n].TrimStart().Length;
                while (blocks.Count > 0 && indent <= blocks.Peek())
                {
                    blocks.Pop();
                    body.Append("}\n");
                }
                body.Append("#line " + (n + 1) + "\n");
                Match m;
                if ((m = Import.Match(line)).Success)
                    usings.Append("using " + m.Groups[1].Value + ";\n");
                else if ((m = Class.Match(line)).Success)
                {
                    body.Append("public class " + m.Groups[1].Value + (m.Groups[2].Success ? " : " + m.Groups[2].Value : "") + " {\n");
                    blocks.Push(indent);
                }
                else if ((m = Def.Match(line)).Success)
                {
                    locals = new HashSet<string>();
                    var parameters = new List<string>();
                    foreach (string p in m.Groups[3].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        Match pm = Parameter.Match(p.Trim());
                        if (!pm.Success)
                            errors.Add(new CompilerError(null, n + 1, 1, "BOO0001", "Malformed parameter '" + p.Trim() + "'"));
                        locals.Add(pm.Groups[1].Value);
                        parameters.Add((pm.Groups[2].Success ? pm.Groups[2].Value : "object") + " " + pm.Groups[1].Value);
                    }
                    // A def without 'as' becomes void here, unlike Boo, which infers the return
                    // type from the method's return statements.
                    body.Append("public " + (m.Groups[1].Success ? "override " : "") + (m.Groups[4].Success ? m.Groups[4].Value : "void")
                        + " " + m.Groups[2].Value + "(" + string.Join(", ", parameters) + ") {\n");
                    blocks.Push(indent);
                }
                else if (line.EndsWith(":"))
                    errors.Add(new CompilerError(null, n + 1, 1, "BOO0002", "Unsupported statement '" + line + "'"));
                else
                {
                    m = Assign.Match(line);
                    bool declares = m.Success && locals != null && locals.Add(m.Groups[1].Value);
                    body.Append((declares ? "var " : "") + DoubleQuoted(line) + ";\n");
                }
            }
            while (blocks.Count > 0)
            {
                blocks.Pop();
                body.Append("}\n");
            }
            return usings.Append(body).ToString();
        }
    }
}
