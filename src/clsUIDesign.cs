/*
 * Static helpers that shape how DataGridViews and combo boxes look and what they start with, plus
 * a shared palette of colors. Grids get readable header text from their column names, double
 * buffering switched on through reflection, and a cell formatting handler that shortens UTILITY
 * values. The dropdown loaders fill items from distinct database column values and preselect a
 * default when it is present.
 */
using DALNETEC.Properties;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.Filters;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization.Configuration;

namespace DALNETEC
{
    public static class UIConstants
    {
        /// <summary>
        /// A helper method that changes the text of DataGridView column headers 
        /// based on the column names assigned in the given data table
        /// </summary>
        /// <param name="dgv">A reference to the DataGridView within the component</param>
        public static void FormatHeaderCells(ref DataGridView dgv)
        {
            DataGridViewColumnCollection columnCollection = dgv.Columns;
            foreach (DataGridViewColumn c in columnCollection)
            {
                // Known names get fixed labels, and some different names share one, so FullName
                // and REV_FNAME both show as Name and RouteNo and ROUTE_NO both show as Route.
                switch (c.Name)
                {
                    case "ACCT_NO": c.HeaderText = "Account #"; break;
                    case "SERV_ID": c.HeaderText = "Service ID"; break;
                    case "H_PHONE": c.HeaderText = "Home Phone"; break;
                    case "W_PHONE": c.HeaderText = "Work Phone"; break;
                    case "C_PHONE": c.HeaderText = "Cell Phone"; break;
                    case "CARE_OF": c.HeaderText = "Care Of"; break;
                    case "CUSTNOTE": c.HeaderText = "Notes"; break;
                    case "SUFFIX": c.HeaderText = "Suffix"; break;
                    case "ROUTE_NO": c.HeaderText = "Route"; break;
                    case "ADDR": c.HeaderText = "Service Address"; break;
                    case "STREET": c.HeaderText = "Street Name"; break;
                    case "NUMBER": c.HeaderText = "House #"; break;
                    case "SERV_NOTES": c.HeaderText = "Service Notes"; break;
                    case "DATE": c.HeaderText = "New Date"; break;
                    case "READING": c.HeaderText = "New Reading"; break;
                    case "CUR_DATE": c.HeaderText = "Old Date"; break;
                    case "CUR_READ": c.HeaderText = "Old Reading"; break;
                    case "DIFF": c.HeaderText = "Usage"; break;
                    case "METER_NO": c.HeaderText = "Meter #"; break;
                    case "REV_FNAME": c.HeaderText = "Name"; break;
                    case "RATE_CODE": c.HeaderText = "Rate Code"; break;
                    case "TRAN_CODE": c.HeaderText = "Type"; break;
                    case "FullName": c.HeaderText = "Name"; break;
                    case "RouteNo": c.HeaderText = "Route"; break;
                    case "NO_OF_MIN": c.HeaderText = "# of EDU"; break;
                    // Any other name is lower-cased before ToTitleCase because that call leaves
                    // all-uppercase words alone; then underscores become spaces, so STATUS turns
                    // into Status.
                    default: c.HeaderText = CultureInfo.CurrentCulture.TextInfo.ToTitleCase
                            (c.Name.ToLower()).Replace("_", " "); break;
                }
            }
        }

        /// <summary>
        /// A helper method that allows DataGridView to have double buffered rows
        /// in order to eliminate the flickering encountered when scrolling up and down
        /// </summary>
        /// <param name="control"></param>
        public static void SetDoubleBuffered(Control control)
        {
            // DoubleBuffered is a protected member of Control, so it can only be set from outside
            // through reflection with NonPublic; this works for any control, not just grids.
            Type t = typeof(Control);
            t.InvokeMember("DoubleBuffered",
                           BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic,
                           null, control, new object[] { true });

        }

        /// <summary>
        /// A helper method that formats cell values of ustility columns in multiple DataGridViews.
        /// The first character of the value is cut off since it only holds the code of the utility.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Meant to be attached to a grid's CellFormatting event; the sender is cast with as,
            // so the handler expects to be raised by a DataGridView.
            var dataGridView = sender as DataGridView;
            String colName = dataGridView.Columns[e.ColumnIndex].Name;
            if (colName == "UTILITY")
            {
                if (e.Value != null)
                {
                    string content = e.Value.ToString();
                    // Values of one character or less are kept whole; longer ones lose their first
                    // character, so 7SEWER shows as SEWER.
                    if (content.Length > 1)
                    {
                        content = content.Substring(1);
                    }
                    e.Value = content;
                    // Setting FormattingApplied tells the grid the value needs no further
                    // formatting, and it is set even when the text was left unchanged.
                    e.FormattingApplied = true;
                }
            }
        }

        public static void LoadCategoryDropdown(ModernComboBox dd)
        {
            // Items are appended without clearing the list, so a second call adds every category
            // again; RESIDENTIAL is selected only when the query returned it, otherwise the
            // selection is left as it was.
            List<string> categories = DatabaseHelper.QueryData($"SELECT DISTINCT CATEGORY FROM {DbCfg.AccountsTbl};", "CATEGORY");
            foreach (string category in categories) { dd.Items.Add(category); }
            if (dd.Items.Contains("RESIDENTIAL")) { dd.SelectedItem = "RESIDENTIAL"; }
        }

        public static void LoadRouteDropdown(ModernComboBox dd)
        {
            // Works like the category loader: distinct routes are appended to any existing items
            // and route 99 becomes the default only if it exists.
            List<string> routes = DatabaseHelper.QueryData($"SELECT DISTINCT ROUTE_NO FROM {DbCfg.ServiceTbl};", "ROUTE_NO");
            foreach (string route in routes) { dd.Items.Add(route); }
            if (dd.Items.Contains("99")) { dd.SelectedItem = "99"; }
        }

        #region COLOR PALETTE & VARIABLES      
        #region USAGE COLORS
        /// <summary>
        /// Public static fields shared by every caller, so assigning a new color here changes it
        /// for all later readers.
        /// </summary>
        public static Color ColorUnread = Color.Silver;
        public static Color ColorError = Color.FromArgb(255, 100, 100);
        public static Color ColorModified = Color.LightGreen;
        public static Color ColorEstimated = Color.LightSkyBlue;
        public static Color ColorZero = Color.LightSalmon;
        public static Color ColorInaccurate = Color.Thistle;
        #endregion
        #region ROUTE COLORS
        public static Color RouteComplete = Color.DodgerBlue;
        public static Color RouteNotStarted = Color.LightGray;
        public static Color RouteIncomplete = Color.PaleTurquoise;
        public static Color RouteOver = Color.OrangeRed;
        #endregion
        #region BILL PREVIEW COLORS
        public static Color PreviewWater = Color.FromArgb(220, 255, 255);
        public static Color PreviewSewer = Color.FromArgb(255, 240, 225);
        public static Color PreviewImps = Color.FromArgb(240, 255, 225);
        public static Color PreviewPenalty = Color.FromArgb(255, 120, 120);
        #endregion
        #endregion
    }
}
