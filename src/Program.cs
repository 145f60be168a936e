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
        /// App.config; an object id and workspace object type given after it open the workspace
        /// on that routed object.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Tools oTools = new Tools(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["LoginName"]);
            if (args.Length > 2) Application.Run(new frmWorkspaceMainUI(int.Parse(args[1]), int.Parse(args[2]), ref oTools));
            else Application.Run(new frmWorkspaceMainUI(ref oTools));
        }
    }
}
