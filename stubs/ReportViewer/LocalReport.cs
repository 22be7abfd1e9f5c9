// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms), not served here: see README.
// LocalReport reads the .rdlc at ReportPath and renders, with PDFsharp (ReportPdf.cs), its parameters and,
// for each data set it declares, a table of the declared fields from the bound DataTable or objects,
// filtered and sorted as the data set's Tablix says (RdlExpression.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class LocalReport
    {
        readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

        public string ReportPath { get; set; }
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public void SetParameters(ReportParameter parameter) => parameters[parameter.Name] = parameter.Value;

        public byte[] Render(string format)
        {
            // Only PDF is rendered; the real LocalReport also renders Excel, Word and image
            // formats.
            if (format != "PDF") throw new NotSupportedException($"The rendering extension '{format}' is not supported.");
            var rdl = XDocument.Load(FindDefinition());

            // Parameters: each one set must be declared; each declared one needs a value, a default or Nullable
            var declared = All(rdl, "ReportParameter").Select(p => (string)p.Attribute("Name")).ToList();
            var undeclared = parameters.Keys.FirstOrDefault(n => !declared.Contains(n));
            if (undeclared != null)
                throw new ArgumentException($"An attempt was made to set a report parameter '{undeclared}' that is not defined in this report.");
            var values = new Dictionary<string, string>();
            foreach (var p in All(rdl, "ReportParameter"))
            {
                string name = (string)p.Attribute("Name");
                if (parameters.TryGetValue(name, out var v)) values[name] = v;
                else if (All(p, "DefaultValue").Any()) values[name] = All(p, "Value").FirstOrDefault()?.Value;
                else if ((string)Child(p, "Nullable") == "true") values[name] = null;
                else throw new InvalidOperationException($"The '{name}' parameter is missing a value.");
            }

            // Data: every bound source must be a declared data set, every declared data set must be bound
            var dataSets = All(rdl, "DataSet").ToList();
            foreach (var source in DataSources)
                if (!dataSets.Any(d => (string)d.Attribute("Name") == source.Name))
                    throw new InvalidOperationException($"The data source '{source.Name}' is not a data set of the report definition '{ReportPath}'.");

            // Formats of the text runs, by their value expression (=Fields!X.Value)
            var formats = All(rdl, "TextRun").Where(t => Child(Child(t, "Style"), "Format") != null)
                .GroupBy(t => (string)Child(t, "Value")).ToDictionary(g => g.Key, g => (string)Child(Child(g.First(), "Style"), "Format"));

            // The report body's layout is not drawn: the PDF holds a title, one line per parameter
            // value and one table per data set of all its declared fields.
            var pdf = new ReportPdf(rdl, Path.GetFileNameWithoutExtension(ReportPath.Replace('\\', '/')));
            foreach (var p in values) pdf.Line($"{p.Key}: {p.Value}");
            foreach (var dataSet in dataSets)
            {
                string name = (string)dataSet.Attribute("Name");
                var source = DataSources.FirstOrDefault(s => s.Name == name)
                    ?? throw new InvalidOperationException($"A data source instance has not been supplied for the data source '{name}'.");
                var rows = Rows(rdl, dataSet, source, values, out var fields);
                pdf.Heading($"{name} ({rows.Count} rows)");
                pdf.Table(fields, rows.Select(r => fields.Select(f => Format(r(f), f, formats)).ToArray()).ToList());
            }
            return pdf.Save();
        }

        string FindDefinition()
        {
            if (string.IsNullOrEmpty(ReportPath)) throw new InvalidOperationException("The report definition for report has not been specified.");
            if (File.Exists(ReportPath)) return ReportPath;
            string unix = ReportPath.Replace('\\', '/');   // paths come with Windows separators
            if (File.Exists(unix)) return unix;
            throw new FileNotFoundException($"The report definition '{ReportPath}' could not be found.", ReportPath);
        }

        // The rows of one data set, each a reader of its fields, after the filters and sort of its Tablix
        static List<Func<string, object>> Rows(XDocument rdl, XElement dataSet, ReportDataSource source,
            Dictionary<string, string> values, out List<string> fields)
        {
            var columns = All(dataSet, "Field").ToDictionary(f => (string)f.Attribute("Name"), f => (string)Child(f, "DataField"));
            fields = columns.Keys.ToList();
            IEnumerable<object> items = source.Value is DataTable table ? table.Rows.Cast<object>()
                : source.Value is IEnumerable list ? list.Cast<object>()
                : throw new InvalidOperationException($"The data source '{source.Name}' is not a DataTable or a collection.");
            var rows = items.Select(item => (Func<string, object>)(field =>
            {
                if (!columns.TryGetValue(field, out var column))
                    throw new InvalidOperationException($"An expression refers to the field '{field}', not in the data set '{source.Name}'.");
                if (item is DataRow row) return row.Table.Columns.Contains(column) ? row[column] : "#Error";
                var property = item.GetType().GetProperty(column);
                return property != null ? property.GetValue(item) : "#Error";
            })).ToList();

            string name = (string)dataSet.Attribute("Name");
            // Filters and sorts come only from the first Tablix bound to the data set; filters on
            // the DataSet itself are ignored and rows are not grouped.
            var tablix = All(rdl, "Tablix").FirstOrDefault(t => (string)Child(t, "DataSetName") == name);
            if (tablix == null) return rows;
            foreach (var filter in All(tablix, "Filter"))
            {
                // Only the Equal operator is read, comparing both sides as text; RDL filters also
                // offer operators such as NotEqual, GreaterThan, Like and In.
                if ((string)Child(filter, "Operator") != "Equal") throw new NotSupportedException("Only Equal filters are read.");
                string expression = (string)Child(filter, "FilterExpression"), wanted = (string)All(filter, "FilterValue").First();
                rows = rows.Where(r => Convert.ToString(RdlExpression.Eval(expression, r, values))
                    == Convert.ToString(RdlExpression.Eval(wanted, r, values))).ToList();
            }
            foreach (var sort in All(tablix, "SortExpression").Reverse())
            {
                string expression = (string)Child(sort, "Value");
                int direction = (string)Child(sort, "Direction") == "Descending" ? -1 : 1;
                rows = rows.OrderBy(r => RdlExpression.Eval(expression, r, values),
                    Comparer<object>.Create((a, b) => direction * Compare(a, b))).ToList();
            }
            return rows;
        }

        static int Compare(object a, object b)
        {
            bool noA = a == null || a is DBNull, noB = b == null || b is DBNull;
            if (noA || noB) return noA == noB ? 0 : noA ? -1 : 1;
            return a.GetType() == b.GetType() && a is IComparable c ? c.CompareTo(b) : string.CompareOrdinal(a.ToString(), b.ToString());
        }

        // As the text run showing the field formats it
        static string Format(object value, string field, Dictionary<string, string> formats) =>
            value is IFormattable f && formats.TryGetValue($"=Fields!{field}.Value", out var format) ? f.ToString(format, null) : Convert.ToString(value);

        static IEnumerable<XElement> All(XContainer x, string name) => x.Descendants().Where(e => e.Name.LocalName == name);
        static XElement Child(XElement x, string name) => x?.Elements().FirstOrDefault(e => e.Name.LocalName == name);
    }
}
