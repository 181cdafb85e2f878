using System;
using System.IO;
using System.Windows.Forms;
using Pub_Class;

namespace APSM
{
    // The program's start: sets the application folder and the user, then runs the main window.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            ClsPub.AppPath = Path.GetDirectoryName(Application.ExecutablePath);
            ClsPub.CurUserName = Environment.UserName;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
