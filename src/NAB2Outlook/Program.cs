/*
 * Runs the main window FrmMain on a single-threaded apartment thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace NAB2Outlook
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FrmMain());
        }
    }
}
