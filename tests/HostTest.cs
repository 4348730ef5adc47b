using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.OL;
using Melridor.Chilibase.AddInN;
using Microsoft.Office.Interop.Outlook;
using Application = Microsoft.Office.Interop.Outlook.Application;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melridor.Chilibase.Tests
{
    /// <summary>
    /// Starts the add-in in the host program on a mailbox of the test's own, with the settings in a
    /// folder of its own, and closes it at the end.
    /// </summary>
    public abstract class HostTest : IDisposable
    {
        protected const string Me = "me@example.org";
        protected static readonly DateTime Monday = new DateTime(2026, 12, 7, 9, 0, 0);
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "chilibase-" + Guid.NewGuid());
        protected AddinModule Module;
        protected Explorer Explorer;

        protected HostTest()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
        }

        protected string Mailbox { get { return Path.Combine(Folder, "Mailbox"); } }

        /// <summary>
        /// Writes a mail into a folder of the mailbox.
        /// </summary>
        protected void Mail(string folder, DateTime time, string from, string to, string more = "")
        {
            string directory = Path.Combine(Mailbox, folder);
            Directory.CreateDirectory(directory);
            File.WriteAllText(Path.Combine(directory, Guid.NewGuid() + ".eml"),
                "From: " + from + "\nTo: " + to + "\n" + more + "Date: " + time.ToUniversalTime().ToString("r") + "\nSubject: Hello\n\nHello.\n");
        }

        protected void Start()
        {
            Application application = new Application(Mailbox, Me);
            Module = Host.Program.Start(application);
            Explorer = application.Explorers[0];
        }

        protected void Restart()
        {
            Explorer.Close();
            Start();
        }

        /// <summary>
        /// Follows the captions through the menu; where a caption stands twice, the last one.
        /// </summary>
        protected ToolStripMenuItem Item(params string[] captions)
        {
            ToolStripItemCollection items = Explorer.MenuBar.Items;
            ToolStripMenuItem item = null;
            foreach (string caption in captions)
            {
                item = items.OfType<ToolStripMenuItem>().Last(i => i.Text == caption);
                items = item.DropDownItems;
            }
            return item;
        }

        protected void Click(params string[] captions)
        {
            Item(captions).PerformClick();
        }

        /// <summary>
        /// The person panel's form, wherever it is docked.
        /// </summary>
        protected ADXOlForm PanelForm
        {
            get { return new Control[] { Explorer.ReadingPane, Explorer.SubPane, Explorer.NavigationPane }.SelectMany(pane => pane.Controls.OfType<ADXOlForm>()).Single(); }
        }

        protected PersonPanel Panel
        {
            get { return PanelForm.Controls.OfType<PersonPanel>().Single(); }
        }

        /// <summary>
        /// The panel's rows, each its texts joined by |.
        /// </summary>
        protected string[] Rows
        {
            get { return Panel.List.Items.Cast<ListViewItem>().Select(row => string.Join("|", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(text => text.Text))).ToArray(); }
        }

        /// <summary>
        /// Runs the action on the next modal dialog once it shows, then closes it, OK or not.
        /// </summary>
        protected void OnDialog(Action<Dialog> action)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Dialog dialog = System.Windows.Forms.Application.OpenForms.OfType<Dialog>().FirstOrDefault(form => form.Visible);
                if (dialog == null) return;
                timer.Dispose();
                try
                {
                    action(dialog);
                }
                finally
                {
                    if (dialog.DialogResult == DialogResult.None) dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
        }

        protected static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        public void Dispose()
        {
            if (!Explorer.IsDisposed) Explorer.Close();
            Directory.Delete(Folder, true);
        }
    }
}
