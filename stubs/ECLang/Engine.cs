// Stand-in for the ECLang engine, which no registry serves: a small interpreter that runs a page's
// statements, one a line or separated by ';'. A statement is an expression: string and number
// literals, added items by name, member access, indexing and calls on them, and sums with '+'.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace ECLang
{
    public class Engine
    {
        readonly Dictionary<string, object> items = new Dictionary<string, object>();
        List<string> tokens;
        int pos;

        public void AddItem(string name, object value)
        {
            items[name] = value;
        }

        public void Execute(string src)
        {
            foreach (var statement in Split(src))
            {
                tokens = Tokenize(statement);
                pos = 0;
                if (tokens.Count == 0)
                    continue;
                Expression();
                if (pos < tokens.Count)
                    throw new InvalidOperationException("ECLang: malformed statement '" + statement.Trim() + "' at '" + tokens[pos] + "'");
            }
        }

        // Splits the source at line ends and at ';' outside string literals.
        static IEnumerable<string> Split(string src)
        {
            var current = new StringBuilder();
            char quote = '\0';
            for (int i = 0; i < src.Length; i++)
            {
                char c = src[i];
                if (quote != '\0')
                {
                    if (c == '\\' && i + 1 < src.Length)
                        current.Append(c).Append(src[++i]);
                    else
                    {
                        if (c == quote)
                            quote = '\0';
                        current.Append(c);
                    }
                }
                else if (c == ';' || c == '\n')
                {
                    yield return current.ToString();
                    current.Clear();
                }
                else
                {
                    if (c == '"' || c == '\'')
                        quote = c;
                    current.Append(c);
                }
            }
            yield return current.ToString();
        }

        // A token is a string literal (kept with its opening quote), a number, a name or one sign.
        static List<string> Tokenize(string statement)
        {
            var list = new List<string>();
            int i = 0;
            while (i < statement.Length)
            {
                char c = statement[i];
                if (char.IsWhiteSpace(c))
                    i++;
                else if (c == '"' || c == '\'')
                {
                    var text = new StringBuilder().Append('"');
                    for (i++; i < statement.Length && statement[i] != c; i++)
                    {
                        if (statement[i] == '\\' && i + 1 < statement.Length)
                        {
                            char e = statement[++i];
                            text.Append(e == 'n' ? '\n' : e == 't' ? '\t' : e);
                        }
                        else
                            text.Append(statement[i]);
                    }
                    if (i >= statement.Length)
                        throw new InvalidOperationException("ECLang: malformed statement '" + statement.Trim() + "': unterminated string");
                    i++;
                    list.Add(text.ToString());
                }
                else if (char.IsLetterOrDigit(c) || c == '_')
                {
                    int start = i;
                    while (i < statement.Length && (char.IsLetterOrDigit(statement[i]) || statement[i] == '_' || (char.IsDigit(c) && statement[i] == '.')))
                        i++;
                    list.Add(statement.Substring(start, i - start));
                }
                else
                {
                    list.Add(c.ToString());
                    i++;
                }
            }
            return list;
        }

        string Peek()
        {
            return pos < tokens.Count ? tokens[pos] : null;
        }

        void Expect(string token)
        {
            if (Peek() != token)
                throw new InvalidOperationException("ECLang: malformed statement: expected '" + token + "' but found '" + (Peek() ?? "end of statement") + "'");
            pos++;
        }

        object Expression()
        {
            object value = Postfix();
            while (Peek() == "+")
            {
                pos++;
                object right = Postfix();
                if (value is string || right is string)
                    value = string.Concat(value, right);
                else if (value is int && right is int)
                    value = (int)value + (int)right;
                else
                    value = Convert.ToDouble(value, CultureInfo.InvariantCulture) + Convert.ToDouble(right, CultureInfo.InvariantCulture);
            }
            return value;
        }

        object Postfix()
        {
            object value = Primary();
            while (true)
            {
                if (Peek() == ".")
                {
                    pos++;
                    string member = Peek();
                    if (member == null || !(char.IsLetter(member[0]) || member[0] == '_'))
                        throw new InvalidOperationException("ECLang: malformed statement: a member name must follow '.'");
                    pos++;
                    if (Peek() == "(")
                        value = Invoke(value, member, BindingFlags.InvokeMethod, Arguments());
                    else
                        value = Invoke(value, member, BindingFlags.GetProperty | BindingFlags.GetField, new object[0]);
                }
                else if (Peek() == "[")
                {
                    pos++;
                    object index = Expression();
                    Expect("]");
                    value = Invoke(value, "Item", BindingFlags.GetProperty, new[] { index });
                }
                else if (Peek() == "(")
                {
                    var function = value as Delegate;
                    if (function == null)
                        throw new InvalidOperationException("ECLang: '" + value + "' is not a function");
                    value = function.DynamicInvoke(Arguments());
                }
                else
                    return value;
            }
        }

        object[] Arguments()
        {
            Expect("(");
            var args = new List<object>();
            while (Peek() != ")")
            {
                args.Add(Expression());
                if (Peek() != ")")
                    Expect(",");
            }
            pos++;
            return args.ToArray();
        }

        object Primary()
        {
            string token = Peek();
            if (token == null)
                throw new InvalidOperationException("ECLang: malformed statement: it ends where a value is due");
            pos++;
            if (token[0] == '"')
                return token.Substring(1);
            if (char.IsDigit(token[0]))
            {
                int whole;
                double number;
                if (int.TryParse(token, NumberStyles.None, CultureInfo.InvariantCulture, out whole))
                    return whole;
                if (double.TryParse(token, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                    return number;
                throw new InvalidOperationException("ECLang: malformed number '" + token + "'");
            }
            if (token == "(")
            {
                object value = Expression();
                Expect(")");
                return value;
            }
            object item;
            if (char.IsLetter(token[0]) || token[0] == '_')
            {
                if (items.TryGetValue(token, out item))
                    return item;
                throw new InvalidOperationException("ECLang: unknown name '" + token + "'");
            }
            throw new InvalidOperationException("ECLang: malformed statement at '" + token + "'");
        }

        // A member of an added item, or a static member where the item is a type.
        static object Invoke(object target, string member, BindingFlags flags, object[] args)
        {
            var type = target as Type;
            try
            {
                if (type != null)
                    return type.InvokeMember(member, flags | BindingFlags.Public | BindingFlags.Static, null, null, args, CultureInfo.InvariantCulture);
                return target.GetType().InvokeMember(member, flags | BindingFlags.Public | BindingFlags.Instance, null, target, args, CultureInfo.InvariantCulture);
            }
            catch (MissingMemberException)
            {
                throw new InvalidOperationException("ECLang: unknown member '" + member + "'");
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
