using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace DALNETEC
{
    /// <summary>
    /// System.Text.Json rebuilds saved templates through the only constructor, matching parameters
    /// to properties by name. Renaming a parameter stops that property loading.
    /// </summary>
    public class ReportTemplate
    {
        public string Name { get; set; }
        public string Query { get; set; }
        public List<string> SortOptions { get; set; } = [];

        /// <summary>
        /// Reporting grid row used to store fetched values. 
        /// </summary>
        /// <remarks>
        /// Mainly used for the purpose of data transfer between the DB and View/Controller
        /// </remarks>
        public class UniversalRow
        {
            public string ColumnName { get; set; }
            public string Value { get; set; }
            public int RowIndex { get; set; } // Group rows together
        }

        /// <summary>
        /// Create reporting template to store reporting info for later usage.
        /// </summary>
        public ReportTemplate(string name, string query, List<string> sortOptions)
        {
            Name = name;
            Query = query;
            SortOptions = sortOptions;
        }
        /// <summary>
        /// Serializes the report template and saves it for future usage.
        /// </summary>
        public void SaveTemplate()
        {
            // Create the templates directory if it doesn't exist
            string jsonFileDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reporting");
            Directory.CreateDirectory(jsonFileDir);
            // File path for Templates.json
            string jsonFilePath = Path.Combine(jsonFileDir, "Templates.json");

            // Templates are appended with no check on Name, so saving the same name twice stores
            // two entries.
            List<ReportTemplate> reportTemplates;

            // If file exists and has content, load existing templates
            if (File.Exists(jsonFilePath) && new FileInfo(jsonFilePath).Length > 0)
            {
                // A file holding just null yields an empty list. Malformed JSON throws, and
                // nothing is written.
                reportTemplates = JsonSerializer.Deserialize<List<ReportTemplate>>(File.ReadAllText(jsonFilePath))
                                  ?? new List<ReportTemplate>();
            }
            else
            {
                reportTemplates = new List<ReportTemplate>();
            }

            // Add the new report template
            reportTemplates.Add(this);

            // Serialize the updated list back to JSON
            var options = new JsonSerializerOptions { WriteIndented = true };
            string updatedJson = JsonSerializer.Serialize(reportTemplates, options);

            // Write to file
            File.WriteAllText(jsonFilePath, updatedJson);
        }
    }
}
