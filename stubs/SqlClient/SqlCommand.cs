// Stand-in for System.Data.SqlClient's SqlCommand and parameters (SQL Server can't run here): see README.
// Each batch is handed to SQLite statement by statement, as a whole (all or nothing), with the few
// T-SQL constructs SQLite lacks turned into SQLite's: TOP n -> LIMIT n, '+' beside a string literal -> '||',
// ISNUMERIC() as a registered function, BACKUP/RESTORE DATABASE ... DISK = path done on the database file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : IDisposable
    {
        readonly string text;
        readonly SqlConnection connection;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            text = cmdText;
            this.connection = connection;
        }

        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public SqlDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        /// <summary>
        /// Only the first result set is kept, and it is read in full before the reader is returned;
        /// SQL Server's reader streams its rows and gives later result sets through NextResult,
        /// which this reader lacks.
        /// </summary>
        public SqlDataReader ExecuteReader(CommandBehavior behavior) =>
            Run(behavior, out _) ?? SqlDataReader.Empty();

        public object ExecuteScalar()
        {
            var r = Run(CommandBehavior.Default, out _);
            return r != null && r.Read() ? r[0] : null;
        }

        /// <summary>
        /// Returns 0 when no statement changed rows, as in a batch of only SELECTs or a CREATE
        /// TABLE; SQL Server's ExecuteNonQuery gives -1 for those.
        /// </summary>
        public int ExecuteNonQuery()
        {
            Run(CommandBehavior.Default, out int affected);
            return affected;
        }

        public void Dispose() { }

        // As the adapter does: opens the connection if it is closed, and closes it again after.
        internal SqlDataReader ExecuteReaderOpening()
        {
            bool closed = connection.Inner == null;
            if (closed)
                connection.Open();
            try { return ExecuteReader(); }
            finally { if (closed) connection.Dispose(); }
        }

        internal SqlDataReader Run(CommandBehavior behavior, out int affected)
        {
            if (connection?.Inner == null)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
            return TSql.Run(connection.Inner, text, Parameters.Items, behavior, out affected);
        }
    }

    public sealed class SqlParameter
    {
        internal readonly string Name;
        internal readonly object Value;

        public SqlParameter(string parameterName, object value)
        {
            Name = parameterName.StartsWith("@") ? parameterName : "@" + parameterName;
            Value = value;
        }
    }

    public sealed class SqlParameterCollection
    {
        internal readonly List<SqlParameter> Items = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter value)
        {
            Items.Add(value);
            return value;
        }

        public SqlParameter AddWithValue(string parameterName, object value) => Add(new SqlParameter(parameterName, value));

        public void AddRange(SqlParameter[] values) => Items.AddRange(values);
    }

    internal static class TSql
    {
        static readonly Regex topRx = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*(?:\(\s*([^)\s]+)\s*\)|(\d+|@\w+))", RegexOptions.IgnoreCase);
        static readonly Regex deviceRx = new Regex(@"^\s*(BACKUP|RESTORE)\s+DATABASE\s+(?:\[([^\]]+)\]|(\w+))\s+(?:TO|FROM)\s+DISK\s*=\s*(@\w+|'(?:[^']|'')*')(?:\s+WITH\b[\s\S]*)?$", RegexOptions.IgnoreCase);
        static readonly Regex paramRx = new Regex(@"@\w+");

        // Runs a batch; returns the first result set (null if none), with the rows the statements changed.
        internal static SqlDataReader Run(SqliteConnection c, string batch, List<SqlParameter> ps, CommandBehavior behavior, out int affected)
        {
            affected = 0;
            SqlDataReader result = null;
            var statements = Split(batch).Select(Translate).ToList();
            // A batch of several statements runs in one transaction, so an error also undoes the
            // statements before it; SQL Server, outside an explicit transaction, commits each
            // statement as it completes. A batch holding BACKUP or RESTORE is not wrapped.
            bool whole = statements.Count > 1 && !statements.Any(s => deviceRx.IsMatch(s.Sql));
            if (whole)
                Exec(c, "BEGIN");
            try
            {
                foreach (var (sql, names) in statements)
                {
                    var m = deviceRx.Match(sql);
                    if (m.Success)
                    {
                        string db = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                        string dev = m.Groups[4].Value;
                        string path = dev.StartsWith("@") ? Convert.ToString(Find(ps, dev).Value, CultureInfo.InvariantCulture)
                                                          : dev.Substring(1, dev.Length - 2).Replace("''", "'");
                        if (m.Groups[1].Value.Equals("BACKUP", StringComparison.OrdinalIgnoreCase))
                            SqlConnection.Backup(db, path);
                        else
                            SqlConnection.Restore(db, path);
                        continue;
                    }
                    using (var cmd = c.CreateCommand())
                    {
                        cmd.CommandText = sql;
                        foreach (string name in names)
                        {
                            object v = Find(ps, name).Value ??
                                throw new SqlException($"The parameterized query expects the parameter '{name}', which was not supplied.");
                            cmd.Parameters.Add(new SqliteParameter(name, v));
                        }
                        using (var r = cmd.ExecuteReader(behavior))
                        {
                            if (r.FieldCount > 0 && result == null)
                                result = SqlDataReader.Load(r);
                            affected += Math.Max(0, r.RecordsAffected);
                        }
                    }
                }
                if (whole)
                    Exec(c, "COMMIT");
            }
            catch (Exception e)
            {
                if (whole)
                    try { Exec(c, "ROLLBACK"); } catch (SqliteException) { }   // SQLite may have rolled back already
                if (e is SqliteException)
                    throw new SqlException(e.Message.Replace("SQLite error\n", ""), e);
                throw;
            }
            return result;
        }

        static void Exec(SqliteConnection c, string sql)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        static SqlParameter Find(List<SqlParameter> ps, string name) =>
            ps.FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) ??
            throw new SqlException($"Must declare the scalar variable \"{name}\".");

        enum Kind { Code, Literal, Quoted, Comment }

        // Cuts T-SQL into code, string literals, [quoted]/"quoted" names and comments.
        static List<(string Text, Kind Kind)> Lex(string s)
        {
            var parts = new List<(string, Kind)>();
            int i = 0, start = 0;
            void Cut(int end, Kind k)
            {
                if (end > start)
                    parts.Add((s.Substring(start, end - start), k));
                start = end;
            }
            while (i < s.Length)
            {
                char ch = s[i];
                if (ch == '\'' || ch == '[' || ch == '"')
                {
                    Cut(i, Kind.Code);
                    char close = ch == '[' ? ']' : ch;
                    i++;
                    while (i < s.Length && !(s[i] == close && !(i + 1 < s.Length && s[i + 1] == close)))
                        i += s[i] == close ? 2 : 1;
                    i = Math.Min(i + 1, s.Length);
                    Cut(i, ch == '\'' ? Kind.Literal : Kind.Quoted);
                }
                else if (ch == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    Cut(i, Kind.Code);
                    while (i < s.Length && s[i] != '\n')
                        i++;
                    Cut(i, Kind.Comment);
                }
                else if (ch == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    Cut(i, Kind.Code);
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? s.Length : end + 2;
                    Cut(i, Kind.Comment);
                }
                else
                    i++;
            }
            Cut(s.Length, Kind.Code);
            return parts;
        }

        // The statements of a batch, split at the semicolons outside literals and comments.
        static List<List<(string Text, Kind Kind)>> Split(string batch)
        {
            var all = new List<List<(string, Kind)>> { new List<(string, Kind)>() };
            foreach (var (text, kind) in Lex(batch))
            {
                if (kind != Kind.Code)
                {
                    all[all.Count - 1].Add((text, kind));
                    continue;
                }
                string[] pieces = text.Split(';');
                for (int k = 0; k < pieces.Length; k++)
                {
                    if (k > 0)
                        all.Add(new List<(string, Kind)>());
                    all[all.Count - 1].Add((pieces[k], Kind.Code));
                }
            }
            return all.Where(st => st.Any(p => p.Item2 != Kind.Comment && p.Item1.Trim().Length > 0)).ToList();
        }

        // SQLite's form of one statement, and the @parameters its code names.
        static (string Sql, List<string> Names) Translate(List<(string Text, Kind Kind)> parts)
        {
            var sb = new StringBuilder();
            var names = new List<string>();
            for (int k = 0; k < parts.Count; k++)
            {
                var (text, kind) = parts[k];
                if (kind == Kind.Comment)
                {
                    sb.Append(' ');
                    continue;
                }
                if (kind != Kind.Code)
                {
                    sb.Append(text);
                    continue;
                }
                foreach (Match m in paramRx.Matches(text))
                    if (!names.Contains(m.Value, StringComparer.OrdinalIgnoreCase))
                        names.Add(m.Value);
                bool litBefore = k > 0 && parts[k - 1].Kind == Kind.Literal;
                bool litAfter = k + 1 < parts.Count && parts[k + 1].Kind == Kind.Literal;
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '+' && ((litBefore && text.Substring(0, i).Trim().Length == 0) ||
                                           (litAfter && text.Substring(i + 1).Trim().Length == 0)))
                        sb.Append("||");
                    else
                        sb.Append(text[i]);
                }
            }
            string sql = sb.ToString();
            var top = topRx.Match(sql);
            if (top.Success)
                sql = top.Groups[1].Value + sql.Substring(top.Length) + " LIMIT " + (top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value);
            return (sql, names);
        }
    }

    // SQL Server's ISNUMERIC: 1 where the value converts to a number, else 0.
    [SqliteFunction(Name = "ISNUMERIC", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class IsNumericFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            object v = args[0];
            if (v == null || v is DBNull)
                return 0;
            if (!(v is string s))
                return 1;
            s = s.Trim();
            // A string counts as numeric only where it parses as a decimal or double in the
            // invariant culture; SQL Server's ISNUMERIC also returns 1 for strings such as '-',
            // '.' or '$'.
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out _) ||
                   double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _) ? 1 : 0;
        }
    }
}
