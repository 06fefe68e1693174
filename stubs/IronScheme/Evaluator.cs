// Stand-in for IronScheme's compiler (no registry serves it): a reader and a small evaluator of
// Scheme. Special forms: define, if, begin, quote, lambda. Values: numbers, strings, booleans,
// symbols, lists and procedures; .NET objects pass through. Built-ins: display and newline (to a
// port that is a .NET TextWriter, else to the console), string-append, number->string, + - * /,
// = < > <= >= and hashtable-ref over a .NET dictionary.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using IronScheme.Runtime;

namespace IronScheme.Scripting
{
    class Symbol
    {
        static readonly Dictionary<string, Symbol> table = new Dictionary<string, Symbol>();

        public string Name { get; private set; }

        public static Symbol Of(string name)
        {
            lock (table)
            {
                Symbol symbol;
                if (!table.TryGetValue(name, out symbol))
                    table[name] = symbol = new Symbol { Name = name };
                return symbol;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    class Environment
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Environment outer;

        public Environment(Environment outer)
        {
            this.outer = outer;
        }

        public void Define(string name, object value)
        {
            values[name] = value;
        }

        public object Lookup(string name)
        {
            for (var e = this; e != null; e = e.outer)
            {
                object value;
                if (e.values.TryGetValue(name, out value))
                    return value;
            }
            throw new InvalidOperationException("Scheme: unbound variable '" + name + "'");
        }
    }

    class Closure
    {
        public List<object> Parameters;
        public List<object> Body;
        public Environment Scope;
    }

    static class Reader
    {
        public static List<object> ReadAll(string src)
        {
            var forms = new List<object>();
            int pos = 0;
            while (SkipBlank(src, ref pos) < src.Length)
                forms.Add(Read(src, ref pos));
            return forms;
        }

        static int SkipBlank(string src, ref int pos)
        {
            while (pos < src.Length && (char.IsWhiteSpace(src[pos]) || src[pos] == ';'))
            {
                if (src[pos] == ';')
                    while (pos < src.Length && src[pos] != '\n')
                        pos++;
                else
                    pos++;
            }
            return pos;
        }

        static object Read(string src, ref int pos)
        {
            if (SkipBlank(src, ref pos) >= src.Length)
                throw new InvalidOperationException("Scheme: syntax error: unexpected end of source");
            char c = src[pos];
            if (c == '(' || c == '[')
            {
                char close = c == '(' ? ')' : ']';
                pos++;
                var list = new List<object>();
                while (SkipBlank(src, ref pos) < src.Length && src[pos] != close)
                    list.Add(Read(src, ref pos));
                if (pos >= src.Length)
                    throw new InvalidOperationException("Scheme: syntax error: missing '" + close + "'");
                pos++;
                return list;
            }
            if (c == ')' || c == ']')
                throw new InvalidOperationException("Scheme: syntax error: unexpected '" + c + "' at " + pos);
            if (c == '\'')
            {
                pos++;
                return new List<object> { Symbol.Of("quote"), Read(src, ref pos) };
            }
            if (c == '"')
            {
                var text = new StringBuilder();
                for (pos++; pos < src.Length && src[pos] != '"'; pos++)
                {
                    if (src[pos] == '\\' && pos + 1 < src.Length)
                    {
                        char e = src[++pos];
                        text.Append(e == 'n' ? '\n' : e == 't' ? '\t' : e);
                    }
                    else
                        text.Append(src[pos]);
                }
                if (pos >= src.Length)
                    throw new InvalidOperationException("Scheme: syntax error: unterminated string");
                pos++;
                return text.ToString();
            }
            int start = pos;
            while (pos < src.Length && !char.IsWhiteSpace(src[pos]) && "()[]\";".IndexOf(src[pos]) < 0)
                pos++;
            string atom = src.Substring(start, pos - start);
            int whole;
            double number;
            if (atom == "#t" || atom == "#true")
                return true;
            if (atom == "#f" || atom == "#false")
                return false;
            if (int.TryParse(atom, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out whole))
                return whole;
            if (double.TryParse(atom, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;
            if (atom.StartsWith("#"))
                throw new InvalidOperationException("Scheme: syntax error: unknown syntax '" + atom + "'");
            return Symbol.Of(atom);
        }
    }

    static class Evaluator
    {
        public static readonly Environment Builtins = new Environment(null);

        static Evaluator()
        {
            Builtins.Define("display", new Func<object[], object>(a => Write(a.Length > 1 ? a[1] : null, Show(a[0]))));
            Builtins.Define("newline", new Func<object[], object>(a => Write(a.Length > 0 ? a[0] : null, "\n")));
            Builtins.Define("string-append", new Func<object[], object>(a => string.Concat(a.Cast<string>())));
            Builtins.Define("number->string", new Func<object[], object>(a => Show(a[0])));
            // Whole-number sums and products are plain int arithmetic here, so large results
            // overflow, unlike IronScheme, which moves to big integers.
            Builtins.Define("+", Arithmetic((x, y) => x + y, (x, y) => x + y, 0));
            Builtins.Define("*", Arithmetic((x, y) => x * y, (x, y) => x * y, 1));
            var subtract = Arithmetic((x, y) => x - y, (x, y) => x - y, 0);
            // With no arguments, - gives 0 here, while IronScheme raises an error for it.
            Builtins.Define("-", new Func<object[], object>(a => subtract(a.Length == 1 ? new object[] { 0, a[0] } : a)));
            // Division always gives a double here, so (/ 1 2) is 0.5 and (/ 4 2) is 2.0, unlike
            // IronScheme, which keeps exact results such as 1/2 and 2.
            Builtins.Define("/", new Func<object[], object>(a => a.Skip(1).Aggregate(Number(a[0]), (x, y) => x / Number(y))));
            Builtins.Define("=", Comparison((x, y) => x == y));
            Builtins.Define("<", Comparison((x, y) => x < y));
            Builtins.Define(">", Comparison((x, y) => x > y));
            Builtins.Define("<=", Comparison((x, y) => x <= y));
            Builtins.Define(">=", Comparison((x, y) => x >= y));
            Builtins.Define("hashtable-ref", new Func<object[], object>(a =>
            {
                var table = (IDictionary)a[0];
                return table.Contains(a[1]) ? table[a[1]] : a[2];
            }));
        }

        // Writes to the port, a .NET TextWriter, or to the console where there is none.
        static object Write(object port, string text)
        {
            ((TextWriter)port ?? Console.Out).Write(text);
            return IronScheme.Runtime.Builtins.Unspecified;
        }

        static string Show(object value)
        {
            if (value is bool)
                return (bool)value ? "#t" : "#f";
            // An inexact whole number such as 2.0 shows as "2" here, where IronScheme's
            // number->string and display give "2.0".
            if (value is double)
                return ((double)value).ToString(CultureInfo.InvariantCulture);
            var list = value as List<object>;
            if (list != null)
                return "(" + string.Join(" ", list.Select(Show)) + ")";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        static double Number(object value)
        {
            if (value is int || value is double)
                return Convert.ToDouble(value);
            throw new InvalidOperationException("Scheme: not a number: " + Show(value));
        }

        // Whole numbers stay whole while every argument is whole.
        static Func<object[], object> Arithmetic(Func<int, int, int> whole, Func<double, double, double> real, int unit)
        {
            return a =>
            {
                if (a.All(x => x is int))
                    return a.Length == 0 ? unit : a.Skip(1).Aggregate((int)a[0], (x, y) => whole(x, (int)y));
                return a.Length == 0 ? unit : a.Skip(1).Aggregate(Number(a[0]), (x, y) => real(x, Number(y)));
            };
        }

        static Func<object[], object> Comparison(Func<double, double, bool> test)
        {
            return a =>
            {
                for (int i = 1; i < a.Length; i++)
                    if (!test(Number(a[i - 1]), Number(a[i])))
                        return false;
                return true;
            };
        }

        public static object Eval(object form, Environment env)
        {
            var symbol = form as Symbol;
            if (symbol != null)
                return env.Lookup(symbol.Name);
            var list = form as List<object>;
            if (list == null)
                return form;
            if (list.Count == 0)
                throw new InvalidOperationException("Scheme: syntax error: empty combination ()");
            switch ((list[0] as Symbol)?.Name)
            {
                case "quote":
                    Arity(list, 2, 2);
                    return list[1];
                case "if":
                    Arity(list, 3, 4);
                    if (!false.Equals(Eval(list[1], env)))
                        return Eval(list[2], env);
                    return list.Count == 4 ? Eval(list[3], env) : IronScheme.Runtime.Builtins.Unspecified;
                case "begin":
                    return Sequence(list.Skip(1), env);
                case "define":
                    Arity(list, 3, int.MaxValue);
                    var signature = list[1] as List<object>;
                    if (signature != null && signature.Count > 0 && signature[0] is Symbol)
                        env.Define(((Symbol)signature[0]).Name, new Closure { Parameters = signature.Skip(1).ToList(), Body = list.Skip(2).ToList(), Scope = env });
                    else if (list[1] is Symbol && list.Count == 3)
                        env.Define(((Symbol)list[1]).Name, Eval(list[2], env));
                    else
                        throw new InvalidOperationException("Scheme: syntax error: bad define " + Show(list));
                    return IronScheme.Runtime.Builtins.Unspecified;
                case "lambda":
                    Arity(list, 3, int.MaxValue);
                    // A lambda whose formals are a single symbol, as in (lambda args ...), is
                    // rejected here, unlike IronScheme, which binds all the arguments to it as a
                    // list.
                    if (!(list[1] is List<object>))
                        throw new InvalidOperationException("Scheme: syntax error: bad lambda " + Show(list));
                    return new Closure { Parameters = (List<object>)list[1], Body = list.Skip(2).ToList(), Scope = env };
            }
            object procedure = Eval(list[0], env);
            object[] args = list.Skip(1).Select(a => Eval(a, env)).ToArray();
            return Apply(procedure, args);
        }

        static void Arity(List<object> form, int least, int most)
        {
            if (form.Count < least || form.Count > most)
                throw new InvalidOperationException("Scheme: syntax error: bad " + Show(form[0]) + " form " + Show(form));
        }

        static object Sequence(IEnumerable<object> forms, Environment env)
        {
            object result = IronScheme.Runtime.Builtins.Unspecified;
            foreach (object form in forms)
                result = Eval(form, env);
            return result;
        }

        static object Apply(object procedure, object[] args)
        {
            var builtin = procedure as Func<object[], object>;
            if (builtin != null)
                return builtin(args);
            var closure = procedure as Closure;
            if (closure == null)
                throw new InvalidOperationException("Scheme: not a procedure: " + Show(procedure));
            if (closure.Parameters.Count != args.Length)
                throw new InvalidOperationException("Scheme: wrong number of arguments: " + args.Length + " for " + closure.Parameters.Count);
            var scope = new Environment(closure.Scope);
            for (int i = 0; i < args.Length; i++)
                scope.Define(((Symbol)closure.Parameters[i]).Name, args[i]);
            // Closure bodies run through nested C# calls, so deep recursion can exhaust the stack
            // here, even in tail position, unlike IronScheme, whose tail calls use no extra stack.
            return Sequence(closure.Body, scope);
        }
    }
}
