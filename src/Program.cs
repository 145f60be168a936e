using System;
using System.Configuration;
using System.Windows.Forms;
using Shared;

namespace WorkSpace
{
    static class Program
    {
        /// <summary>
        /// Starts the workspace for the login given as the first argument, else the one of
        /// App.config.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Tools oTools = new Tools(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["LoginName"]);
            Application.Run(new frmWorkspaceMainUI(ref oTools));
        }
    }
}
