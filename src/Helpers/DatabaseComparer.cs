/*
 * Checks the live SQL Server database against a column dump stored in a Database folder beside the
 * executable, and can rewrite that dump. ShowSchemaErrors opens a connection, parses the dump with
 * LoadSchemaFromFile, reads every table's columns with GetDatabaseSchema and hands both to
 * CompareSchemas, then shows any differences in one warning box. SaveDatabaseSchema writes the
 * "Table:" and "- name type" lines that LoadSchemaFromFile parses, so the two formats must change
 * together. The comparison runs one way: tables or columns that exist only in the live database
 * are not reported.
 */
using Microsoft.Reporting.WinForms;
using PdfiumViewer;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using System.Text.Json;
using DALNETEC.SubForms;
using System.IO;
using System.Net.Http.Headers;

namespace DALNETEC.Helpers
{
    public static class DatabaseComparer
    {
        /// <summary>
        /// SaveDatabaseSchema uses these fields, while ShowSchemaErrors builds the same path
        /// separately, so moving the dump means editing both places.
        /// </summary>
        static string schemaFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database");
        static string schemaPath = Path.Combine(schemaFolder, "dev_schema.txt");
        public static void ShowSchemaErrors()
        {
            try
            {
                string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "dev_schema.txt");
                // Without a dump the check is skipped after a warning, and the caller carries on.
                if (File.Exists(schema))
                {
                    using (var conn = new SqlConnection(DbCfg.ConnectionString))
                    {
                        conn.Open();
                        var devSchema = LoadSchemaFromFile(schema);
                        var currentSchema = GetDatabaseSchema(conn);
                        var differences = CompareSchemas(devSchema, currentSchema);
                        // With no differences nothing is shown.
                        if (differences.Any())
                        {
                            MessageBox.Show($"WARNING: Database schema mismatch detected:\n\n{string.Join("\n", differences)}",
                                "Schema Warning",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                    MessageBox.Show("WARNING: Database schema reference missing.\nSoftware will attempt to continue without validating schema.",
                        "Schema Warning",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Connection, query and file errors all land here, so the method never throws to
                // its caller.
                MessageBox.Show($"Error while comparing schema:\n{ex.Message}",
                    "Schema Check Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        // Run this function on a dev machine whenever you want to *overwrite* the saved schema dump to the current state.
        public static void SaveDatabaseSchema()
        {
            Directory.CreateDirectory(schemaFolder);

            using (var conn = new SqlConnection(DbCfg.ConnectionString))
            {
                conn.Open();
                var schema = GetDatabaseSchema(conn);
                // StreamWriter replaces any existing dump rather than appending to it.
                using (var sw = new StreamWriter(schemaPath))
                {
                    foreach (var table in schema)
                    {
                        sw.WriteLine($"Table: {table.Key}");
                        foreach (var col in table.Value)
                        {
                            // The type written is the .NET type name from GetDatabaseSchema, and a
                            // blank line separates tables.
                            sw.WriteLine($"- {col.Name} {col.SqlType}");
                        }
                        sw.WriteLine();
                    }
                }
            }
        }

        // Accesses database to retrieve schema (returns table with its column names and data types)
        private static Dictionary<string, List<(string Name, string SqlType)>> GetDatabaseSchema(SqlConnection conn)
        {
            var schema = new Dictionary<string, List<(string, string)>>();

            // Only TABLE_NAME is kept, so a later table with the same name in another schema
            // replaces the earlier entry, and the query resolves the name against the connection's
            // default schema.
            var tables = conn.GetSchema("Tables");
            foreach (DataRow tableRow in tables.Rows)
            {
                string tableName = tableRow["TABLE_NAME"].ToString();
                var columns = new List<(string, string)>();

                // TOP 0 with SchemaOnly fetches column metadata and no rows; doubling "]" keeps a
                // bracket inside a name quoted, so a]b becomes [a]]b].
                string query = $"SELECT TOP 0 * FROM [{tableName.Replace("]", "]]")}]";  // Get schema only
                using (var cmd = new SqlCommand(query, conn))
                using (var reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                {
                    var schemaTable = reader.GetSchemaTable();
                    foreach (DataRow row in schemaTable.Rows)
                    {
                        string columnName = row["ColumnName"].ToString();
                        // DataType holds the CLR type, such as System.String, so varchar(50) and
                        // varchar(100) look the same and length changes are not detected.
                        string dataType = row["DataType"].ToString();
                        columns.Add((columnName, dataType));
                    }
                }

                schema[tableName] = columns;
            }

            return schema;
        }

        // Loads the schema of Database/dev_schema.txt (returns table with its column names and data types)
        private static Dictionary<string, List<(string Name, string SqlType)>> LoadSchemaFromFile(string path)
        {
            var schema = new Dictionary<string, List<(string, string)>>();
            string currentTable = null;
            foreach (var line in File.ReadLines(path))
            {
                if (line.StartsWith("Table:"))
                {
                    // Substring(6) drops the "Table:" prefix; a repeated header for the same table
                    // starts its column list over.
                    currentTable = line.Substring(6).Trim();
                    schema[currentTable] = new List<(string, string)>();
                }
                else if (line.StartsWith("-") && currentTable != null)
                {
                    // Column lines before any header are ignored. For example, "- First Name
                    // System.String" splits into three parts, giving the name "First Name" and the
                    // type "System.String".
                    string[] parts = line.Substring(1)  // Remove leading '-'
                                         .Trim()  // Clean whitespaces
                                         .Split(' ');  // Split name-type pair (the type is the last part; a name may hold spaces)
                    // A line with a name but no type is dropped without notice.
                    if (parts.Length >= 2)
                    {
                        schema[currentTable].Add((string.Join(" ", parts, 0, parts.Length - 1), parts[parts.Length - 1]));
                    }
                }
            }
            return schema;
        }

        // Compare schemas and report differences
        private static List<string> CompareSchemas(
        Dictionary<string, List<(string Name, string SqlType)>> devSchema,
        Dictionary<string, List<(string Name, string SqlType)>> currentSchema)
        {
            var differences = new List<string>();

            foreach (var table in devSchema)
            {
                // A missing table is reported once and its columns are not listed.
                if (!currentSchema.TryGetValue(table.Key, out var currentColumns))
                {
                    differences.Add($"Missing table: {table.Key}");
                    continue;
                }

                foreach (var devCol in table.Value)
                {
                    // Names are compared case-sensitively, and the first match wins.
                    var currentCol = currentColumns.FirstOrDefault(c => c.Name == devCol.Name);
                    // A real match always has a non-null name, so equality with the default (null,
                    // null) tuple means no column was found.
                    if (currentCol == default)
                    {
                        differences.Add($"Missing column in table {table.Key}: {devCol.Name}");
                    }
                    else if (currentCol.SqlType != devCol.SqlType)
                    {
                        // For example: "Type mismatch in Orders.Qty: expected System.Int32, found
                        // System.Int64".
                        differences.Add($"Type mismatch in {table.Key}.{devCol.Name}: expected {devCol.SqlType}, found {currentCol.SqlType}");
                    }
                }
            }

            return differences;
        }
    }
}
