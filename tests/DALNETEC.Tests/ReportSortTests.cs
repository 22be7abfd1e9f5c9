using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALNETEC.SubForms;
using Xunit;

namespace DALNETEC.Tests
{
    public class ReportSortTests
    {
        /// <summary>
        /// The subclass exists only to reach the protected ProcessDialogKey, so Enter goes through
        /// the form's own key handling without a message loop.
        /// </summary>
        private class SortForm : FormReportSort
        {
            public SortForm(bool enableMonth)
                : base("Open Balance Report", new List<string> { "ACCT_NO", "FullName" }, "FullName", enableMonth) { }

            public bool PressEnter() => ProcessDialogKey(Keys.Enter);
        }

        // Enter in a drop-down clicks Print Preview (the ModernButton's accept proxy); a report without a month takes month 1
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void EnterAcceptsTheChosenSortMonthAndYear(bool enableMonth)
        {
            using (var form = new SortForm(enableMonth))
            {
                // The form must be shown first: a control on a hidden form cannot take focus, and
                // Focus would return false.
                form.Show();
                Assert.True(form.Controls["ddSortOptions"].Focus());
                Assert.True(form.PressEnter());
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("FullName", form.SelectedSort);
                Assert.Equal(enableMonth ? DateTime.Now.Month : 1, form.Month);
                Assert.Equal(DateTime.Now.Year, form.Year);
            }
        }

        // A month box left with no item (cleared) keeps the dialog open for one to be picked, then it is accepted
        [Fact]
        public void ClearedMonthKeepsTheDialogOpenUntilOneIsPicked()
        {
            using (var form = new SortForm(true))
            {
                form.Show();
                var month = (ComboBox)form.Controls["ddMonth"];
                // An index of -1 leaves the box with no item chosen, as clearing it does.
                month.SelectedIndex = -1;
                Assert.True(month.Focus());
                Assert.True(form.PressEnter());
                Assert.NotEqual(DialogResult.OK, form.DialogResult);

                // The month is picked as the number 5, and that same value must come back from
                // Month once the dialog accepts.
                month.SelectedItem = 5;
                Assert.True(form.PressEnter());
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(5, form.Month);
            }
        }

        // Accounts reports: the status filter shows where the month and year would be, they are hidden
        [Fact]
        public void StatusFilterTakesThePlaceOfMonthAndYear()
        {
            using (var form = new FormReportSort("Accounts", new List<string> { "ACCT_NO", "REV_FNAME" }, "ACCT_NO",
                filterOptions: new List<string> { "Any", "Active", "Inactive" }))
            {
                form.Show();
                Assert.True(form.Controls["ddFilter"].Visible);
                Assert.False(form.Controls["ddMonth"].Visible || form.Controls["ddYear"].Visible);
            }
        }
    }
}
