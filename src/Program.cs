/*
 * Starts the Windows Forms app with visual styles and runs RouterToolForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace RouterTool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or Windows Forms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RouterToolForm());
        }
    }
}
