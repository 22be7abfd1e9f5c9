// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms), not served here: see README.
// The few RDL expressions the .rdlc files use in filters and sorts: "text", True, False, Fields!X.Value,
// Fields(e).Value, Parameters!X.Value, a = b, a Or b, (a). A value not starting with '=' is plain text.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Microsoft.Reporting.WinForms
{
    class RdlExpression
    {
        static readonly Regex Token = new Regex(@"\G\s*(""(?:[^""]|"""")*""|Fields!\w+\.Value|Parameters!\w+\.Value|Fields\(|\)\.Value|[()=]|\w+)");
        readonly List<string> tokens = new List<string>();
        readonly Func<string, object> field;
        readonly Dictionary<string, string> parameters;
        int pos;

        RdlExpression(Func<string, object> field, Dictionary<string, string> parameters)
        {
            this.field = field;
            this.parameters = parameters;
        }

        /// <summary>
        /// Only this small subset of Visual Basic expressions is evaluated; anything else, such as
        /// functions or arithmetic, throws NotSupportedException, where ReportViewer evaluates full
        /// expressions.
        /// </summary>
        public static object Eval(string text, Func<string, object> field, Dictionary<string, string> parameters)
        {
            if (text == null || !text.StartsWith("=")) return text;
            var e = new RdlExpression(field, parameters);
            int at = 1;
            for (Match m; (m = Token.Match(text, at)).Success; at += m.Length) e.tokens.Add(m.Groups[1].Value);
            if (text.Substring(at).Trim().Length > 0) throw new NotSupportedException($"Unsupported expression: {text}");
            object value = e.Or();
            if (e.pos < e.tokens.Count) throw new NotSupportedException($"Unsupported expression: {text}");
            return value;
        }

        bool Next(string token)
        {
            if (pos >= tokens.Count || !string.Equals(tokens[pos], token, StringComparison.OrdinalIgnoreCase)) return false;
            pos++;
            return true;
        }

        object Or()
        {
            object value = Equal();
            // Or only takes Boolean operands here; Visual Basic also applies it bitwise to
            // numbers, which throws InvalidCastException here.
            while (Next("Or")) { bool right = (bool)Equal(); value = (bool)value | right; }
            return value;
        }

        object Equal()
        {
            object value = Primary();
            return Next("=") ? Convert.ToString(value) == Convert.ToString(Primary()) : value;
        }

        object Primary()
        {
            if (pos >= tokens.Count) throw new NotSupportedException("Incomplete expression");
            string t = tokens[pos++];
            if (t.StartsWith("\"")) return t.Substring(1, t.Length - 2).Replace("\"\"", "\"");
            if (t.StartsWith("Fields!")) return field(t.Substring(7, t.Length - 13));
            if (t.StartsWith("Parameters!"))
            {
                string name = t.Substring(11, t.Length - 17);
                return parameters.TryGetValue(name, out var v) ? v : throw new InvalidOperationException($"The expression refers to the parameter '{name}', which does not exist.");
            }
            object inner;
            if (t == "Fields(") { inner = field(Convert.ToString(Or())); if (Next(").Value")) return inner; }
            else if (t == "(") { inner = Or(); if (Next(")")) return inner; }
            else if (string.Equals(t, "True", StringComparison.OrdinalIgnoreCase)) return true;
            else if (string.Equals(t, "False", StringComparison.OrdinalIgnoreCase)) return false;
            throw new NotSupportedException($"Unsupported expression near '{t}'");
        }
    }
}
