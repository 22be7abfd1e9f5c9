// Stand-in for System.Data.SqlClient's SqlDataReader, SqlDataAdapter and SqlBulkCopy (SQL Server can't run
// here): see README. Values come back typed as SQL Server gives them: by the column's declared type
// (INT Int32, VARCHAR string, DATETIME DateTime, DECIMAL(p,s) decimal of scale s, BIT bool); an
// expression's by its values (whole numbers Int32, as COUNT(*) and MAX(int) are; with no values, string).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader : IDisposable
    {
        readonly string[] names;
        readonly Type[] types;
        readonly List<object[]> rows;
        int pos = -1;

        SqlDataReader(string[] names, Type[] types, List<object[]> rows)
        {
            this.names = names;
            this.types = types;
            this.rows = rows;
        }

        internal static SqlDataReader Empty() => new SqlDataReader(new string[0], new Type[0], new List<object[]>());

        internal static SqlDataReader Load(SqliteDataReader r)
        {
            int n = r.FieldCount;
            var names = new string[n];
            var decls = new string[n];
            var types = new Type[n];
            for (int i = 0; i < n; i++)
            {
                names[i] = r.GetName(i);
                decls[i] = (r.GetDataTypeName(i) ?? "").ToUpperInvariant();
                types[i] = TypeOf(decls[i]);
            }
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                    row[i] = Value(r, i, types[i], decls[i]);
                rows.Add(row);
            }
            for (int i = 0; i < n; i++)
                if (types[i] == null)
                    types[i] = Settle(rows, i);
            return new SqlDataReader(names, types, rows);
        }

        static Type TypeOf(string decl)
        {
            if (decl.Length == 0) return null;
            if (decl.Contains("CHAR") || decl.Contains("TEXT")) return typeof(string);
            if (decl.StartsWith("BIGINT")) return typeof(long);
            if (decl.Contains("INT")) return typeof(int);
            if (decl.Contains("DATE") || decl.Contains("TIME")) return typeof(DateTime);
            if (decl.StartsWith("DEC") || decl.StartsWith("NUMERIC") || decl.Contains("MONEY")) return typeof(decimal);
            if (decl == "BIT") return typeof(bool);
            if (decl.StartsWith("FLOAT") || decl.StartsWith("REAL")) return typeof(double);
            return typeof(string);
        }

        static object Value(SqliteDataReader r, int i, Type t, string decl)
        {
            if (r.IsDBNull(i))
                return DBNull.Value;
            object v;
            try { v = r.GetValue(i); }
            catch (FormatException) { v = r.GetString(i); }   // a date held in another text form
            if (t == null)
                return v;
            if (t == typeof(DateTime) && v is string s)
            {
                if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d) ||
                    DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return d;
                throw new SqlException("Conversion failed when converting date and/or time from character string.");
            }
            if (v.GetType() != t)
                v = Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
            var scale = Regex.Match(decl, @"^(?:DEC\w*|NUMERIC)\s*\(\s*\d+\s*,\s*(\d+)\s*\)");
            if (v is decimal m && scale.Success)
            {
                byte sc = byte.Parse(scale.Groups[1].Value);
                v = decimal.Round(m, sc) + new decimal(0, 0, 0, false, sc);
            }
            return v;
        }

        static Type Settle(List<object[]> rows, int i)
        {
            var vals = rows.Select(row => row[i]).Where(v => !(v is DBNull)).ToList();
            Type t = vals.Count == 0 || vals.Any(v => v is string) ? typeof(string)
                   : vals.Any(v => v is double) ? typeof(decimal)
                   : vals.All(v => v is long) ? (vals.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? typeof(int) : typeof(long))
                   : vals[0].GetType();
            foreach (var row in rows)
                if (!(row[i] is DBNull) && row[i].GetType() != t)
                    row[i] = Convert.ChangeType(row[i], t, CultureInfo.InvariantCulture);
            return t;
        }

        object[] Current => pos >= 0 && pos < rows.Count ? rows[pos]
            : throw new InvalidOperationException("Invalid attempt to read when no data is present.");

        public bool Read() => ++pos < rows.Count;
        public int FieldCount => names.Length;
        public string GetName(int i) => names[i];
        internal Type GetFieldType(int i) => types[i];

        public int GetOrdinal(string name)
        {
            int i = Array.IndexOf(names, name);
            if (i < 0)
                i = Array.FindIndex(names, x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase));
            return i >= 0 ? i : throw new IndexOutOfRangeException(name);
        }

        public bool IsDBNull(int i) => Current[i] is DBNull;
        /// <summary>
        /// On a NULL column these casts throw InvalidCastException, where SQL Server's reader
        /// throws SqlNullValueException.
        /// </summary>
        public string GetString(int i) => (string)Current[i];
        public int GetInt32(int i) => (int)Current[i];
        public DateTime GetDateTime(int i) => (DateTime)Current[i];
        public decimal GetDecimal(int i) => (decimal)Current[i];
        public object this[int i] => Current[i];
        public object this[string name] => Current[GetOrdinal(name)];

        /// <summary>
        /// Only ColumnName, ColumnOrdinal and DataType are filled; SQL Server's schema table has
        /// many more columns, such as AllowDBNull, ColumnSize and IsKey.
        /// </summary>
        public DataTable GetSchemaTable()
        {
            var t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("DataType", typeof(Type));
            for (int i = 0; i < names.Length; i++)
                t.Rows.Add(names[i], i, types[i]);
            return t;
        }

        public void Dispose() { }
    }

    public sealed class SqlDataAdapter : IDisposable
    {
        readonly SqlCommand command;

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            command = selectCommand;
        }

        // As SqlDataAdapter.Fill: opens the command's connection if it is closed (and closes it after),
        // adds the result's columns the table lacks (typed), and loads the rows unchanged.
        public int Fill(DataTable dataTable)
        {
            SqlDataReader r = command.ExecuteReaderOpening();
            var cols = new DataColumn[r.FieldCount];
            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < cols.Length; i++)
            {
                // SQLite names an unaliased expression column by its text, such as COUNT(*), where
                // SQL Server gives it an empty name that Fill turns into Column1, Column2 and so
                // on.
                string name = r.GetName(i);
                for (int k = 1; !used.Add(name); k++)
                    name = r.GetName(i) + k;
                cols[i] = dataTable.Columns[name] ?? dataTable.Columns.Add(name, r.GetFieldType(i));
            }
            int count = 0;
            dataTable.BeginLoadData();
            while (r.Read())
            {
                var values = new object[dataTable.Columns.Count];
                for (int i = 0; i < cols.Length; i++)
                    values[cols[i].Ordinal] = r[i];
                dataTable.LoadDataRow(values, true);
                count++;
            }
            dataTable.EndLoadData();
            return count;
        }

        public void Dispose() { }
    }

    public sealed class SqlBulkCopy
    {
        readonly string connectionString;

        public SqlBulkCopy(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public SqlBulkCopyColumnMappingCollection ColumnMappings { get; } = new SqlBulkCopyColumnMappingCollection();
        public string DestinationTableName { get; set; }

        // Inserts every row of the table into the destination, mapped column to column (by position where
        // no mappings are given), all or nothing.
        public void WriteToServer(DataTable table)
        {
            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                var dest = new SqlCommand($"SELECT TOP 0 * FROM {DestinationTableName}", conn).ExecuteReader(CommandBehavior.SchemaOnly);
                var destCols = Enumerable.Range(0, dest.FieldCount).Select(dest.GetName).ToList();
                var map = ColumnMappings.Items.Count > 0 ? ColumnMappings.Items
                        : table.Columns.Cast<DataColumn>().Select(c => (c.ColumnName, c.Ordinal < destCols.Count ? destCols[c.Ordinal] : null)).ToList();
                var pairs = map.Select(m => (Source: table.Columns[m.Item1],
                                             Dest: destCols.FirstOrDefault(d => string.Equals(d, m.Item2, StringComparison.OrdinalIgnoreCase)))).ToList();
                if (pairs.Any(p => p.Source == null || p.Dest == null))
                    throw new InvalidOperationException("The given ColumnMapping does not match up with any column in the source or destination.");

                using (var cmd = conn.Inner.CreateCommand())
                {
                    // A plain INSERT is run for each row, so check constraints and triggers run,
                    // and a value given for an identity column is kept; SQL Server's bulk copy by
                    // default skips check constraints and triggers and assigns its own identity
                    // values.
                    cmd.CommandText = $"INSERT INTO {DestinationTableName} ({string.Join(", ", pairs.Select(p => "[" + p.Dest + "]"))}) " +
                                      $"VALUES ({string.Join(", ", pairs.Select((p, i) => "@p" + i))})";
                    Exec(conn, "BEGIN");
                    try
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            cmd.Parameters.Clear();
                            for (int i = 0; i < pairs.Count; i++)
                                cmd.Parameters.Add(new SqliteParameter("@p" + i, row[pairs[i].Source]));
                            cmd.ExecuteNonQuery();
                        }
                        Exec(conn, "COMMIT");
                    }
                    catch (SqliteException e)
                    {
                        Exec(conn, "ROLLBACK");
                        throw new SqlException(e.Message.Replace("SQLite error\n", ""), e);
                    }
                }
            }
        }

        static void Exec(SqlConnection conn, string sql) => new SqlCommand(sql, conn).ExecuteNonQuery();
    }

    public sealed class SqlBulkCopyColumnMappingCollection
    {
        internal readonly List<(string, string)> Items = new List<(string, string)>();

        public void Add(string sourceColumn, string destinationColumn) => Items.Add((sourceColumn, destinationColumn));
    }
}
