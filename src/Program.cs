/*
 * Starts the Windows Forms program with visual styles and runs FormMain as the main window until
 * it closes.
 */
using System;
using DALNETEC;
using System.Windows.Forms;


namespace DALNETEC
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
