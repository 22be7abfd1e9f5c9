using System;
using System.Drawing;
using System.Windows.Forms;
using DALNETEC.Helpers;

namespace DALNETEC
{
    /// <summary>
    /// Main window: hosts the page-sized forms (Accounts, Billing, Settings) on tabs.
    /// </summary>
    public class FormMain : Form
    {
        private TabControl tabMain;
        private TabPage tabAccounts;
        private TabPage tabBilling;
        private TabPage tabSettings;

        public FormMain()
        {
            ConfigManager.Load();
            DatabaseComparer.ShowSchemaErrors();
            InitializeComponent();
            HostForm(tabAccounts, new FormAccounts());
            HostBilling();
            HostForm(tabSettings, new FormSettings());
        }

        /// <summary>
        /// The Billing page; after Close Bill Cycle closes it, it comes back ready for the next cycle.
        /// </summary>
        private void HostBilling()
        {
            var billing = new FormBilling();
            billing.FormClosed += (s, e) => BeginInvoke(new Action(HostBilling));
            HostForm(tabBilling, billing);
        }

        /// <summary>
        /// Shows a page-sized form inside a tab: not top-level, no border, docked; it keeps its Name,
        /// so Application.OpenForms still finds it.
        /// </summary>
        private static void HostForm(TabPage page, Form form)
        {
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            form.AutoScroll = true;
            page.Controls.Add(form);
            form.Show();
        }

        private void InitializeComponent()
        {
            this.tabMain = new TabControl();
            this.tabAccounts = new TabPage();
            this.tabBilling = new TabPage();
            this.tabSettings = new TabPage();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabAccounts);
            this.tabMain.Controls.Add(this.tabBilling);
            this.tabMain.Controls.Add(this.tabSettings);
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            // 
            // tabAccounts
            // 
            this.tabAccounts.Name = "tabAccounts";
            this.tabAccounts.Text = "Accounts";
            // 
            // tabBilling
            // 
            this.tabBilling.Name = "tabBilling";
            this.tabBilling.Text = "Billing";
            // 
            // tabSettings
            // 
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Text = "Settings";
            // 
            // FormMain
            // 
            this.ClientSize = new Size(1736, 981);
            this.Controls.Add(this.tabMain);
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DALNETEC";
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
