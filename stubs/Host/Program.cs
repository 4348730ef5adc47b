// The host's part of the stand-ins, not Outlook: it opens a mailbox folder for a user, loads the
// add-in as Outlook would, shows an explorer and unloads the add-in when the explorer closes.
using System;
using Melridor.Chilibase.AddInN;
using Microsoft.Office.Interop.Outlook;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// Arguments: the mailbox folder and the user's mail address.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application application = new Application(args[0], args[1]);
            Start(application);
            System.Windows.Forms.Application.Run(application.Explorers[0]);
        }

        /// <summary>
        /// Shows an explorer of the application with the add-in joined to it.
        /// </summary>
        public static AddinModule Start(Application application)
        {
            Explorer explorer = new Explorer(application);
            AddinModule module = new AddinModule();
            module.OnConnection(application);
            explorer.FormClosed += delegate { module.OnDisconnection(); };
            explorer.Display();
            return module;
        }
    }
}
