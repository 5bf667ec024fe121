// Stand-in for the host program (PGNucleo's start): signs in the user that Host.exe.config names and shows the main window.
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Host
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FPrincipal(ConfigurationManager.AppSettings["Usuario"]));
        }
    }
}
