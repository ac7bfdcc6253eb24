/*
 * Launches the desktop app with FrontPage as its main window.
 */
using System;
using System.Windows.Forms;

namespace BodyWeight
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Blocks running the message loop until FrontPage closes.
            Application.Run(new FrontPage());
        }
    }
}
