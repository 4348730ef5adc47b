// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), not Outlook itself: the
// members the add-in calls, over a mailbox that is a folder of .eml files (subfolders Inbox,
// Sent Items and Junk E-mail), and a plain explorer window with a folder list (navigation pane),
// a mail list (sub pane) and the message text (reading pane).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders { olFolderSentMail = 5, olFolderInbox = 6, olFolderJunk = 23 }

    public enum OlItemType { olMailItem = 0 }

    public enum OlMailRecipientType { olTo = 1, olCC = 2, olBCC = 3 }

    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();

    public class Application
    {
        /// <summary>
        /// The open explorers; an explorer adds itself when it is created.
        /// </summary>
        public readonly List<Explorer> Explorers = new List<Explorer>();

        /// <summary>
        /// Outlook's Application comes from the running program and takes no arguments; this stub
        /// is given the mailbox folder and the current user's address instead.
        /// </summary>
        public Application(string mailbox, string user)
        {
            Session = new NameSpace(mailbox, user);
        }

        public NameSpace Session { get; private set; }

        public object CreateItem(OlItemType ItemType)
        {
            return new MailItem();
        }
    }

    public class NameSpace
    {
        private readonly string Mailbox;

        internal NameSpace(string mailbox, string user)
        {
            Mailbox = mailbox;
            CurrentUser = new Recipient(new MailAddress(user), OlMailRecipientType.olTo);
        }

        public Recipient CurrentUser { get; private set; }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            // Any folder type other than the inbox and sent mail maps to Junk E-mail in this stub,
            // whereas Outlook returns the folder that was asked for.
            string name = FolderType == OlDefaultFolders.olFolderInbox ? "Inbox" : FolderType == OlDefaultFolders.olFolderSentMail ? "Sent Items" : "Junk E-mail";
            return new MAPIFolder(Path.Combine(Mailbox, name));
        }
    }

    public class MAPIFolder
    {
        private readonly string Folder;

        internal MAPIFolder(string folder)
        {
            Folder = folder;
        }

        public string Name { get { return Path.GetFileName(Folder); } }

        /// <summary>
        /// Read from the folder at each call, so mail dropped into it later is there.
        /// </summary>
        public List<object> Items
        {
            get
            {
                if (!Directory.Exists(Folder)) return new List<object>();
                // Outlook's Items collection counts from 1; this list counts from 0.
                return Directory.GetFiles(Folder, "*.eml").OrderBy(file => file).Select(file => (object)new MailItem(file)).ToList();
            }
        }
    }

    public class Recipient
    {
        internal Recipient(MailAddress address, OlMailRecipientType type)
        {
            Address = address.Address;
            Name = address.DisplayName;
            Type = (int)type;
        }

        public string Address { get; private set; }
        public string Name { get; private set; }
        public int Type { get; private set; }
    }

    public class MailItem
    {
        public MailItem()
        {
            Recipients = new List<Recipient>();
        }

        /// <summary>
        /// Reads an .eml file: its From, To, Cc, Bcc, Date and Subject headers and its text.
        /// </summary>
        internal MailItem(string file) : this()
        {
            string[] parts = File.ReadAllText(file).Replace("\r\n", "\n").Split(new string[] { "\n\n" }, 2, StringSplitOptions.None);
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string name = null;
            foreach (string line in parts[0].Split('\n'))
            {
                if (name != null && (line.StartsWith(" ") || line.StartsWith("\t")))
                {
                    // A folded header goes on in the next line.
                    headers[name] += " " + line.Trim();
                }
                else if (line.Contains(":"))
                {
                    name = line.Substring(0, line.IndexOf(':'));
                    headers[name] = line.Substring(name.Length + 1).Trim();
                }
            }
            MailAddress sender = new MailAddress(headers["From"]);
            SenderEmailAddress = sender.Address;
            SenderName = sender.DisplayName;
            ReceivedTime = DateTime.Parse(headers["Date"], System.Globalization.CultureInfo.InvariantCulture);
            string value;
            Subject = headers.TryGetValue("Subject", out value) ? value : "";
            To = headers.TryGetValue("To", out value) ? value : "";
            Body = parts.Length > 1 ? parts[1].Replace("\n", "\r\n") : "";
            foreach (OlMailRecipientType type in new OlMailRecipientType[] { OlMailRecipientType.olTo, OlMailRecipientType.olCC, OlMailRecipientType.olBCC })
            {
                if (headers.TryGetValue(type.ToString().Substring(2), out value) && value != "")
                {
                    MailAddressCollection addresses = new MailAddressCollection();
                    addresses.Add(value);
                    Recipients.AddRange(addresses.Select(address => new Recipient(address, type)));
                }
            }
        }

        public string SenderEmailAddress { get; private set; }
        public string SenderName { get; private set; }
        public DateTime ReceivedTime { get; private set; }
        public List<Recipient> Recipients { get; private set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }

        /// <summary>
        /// Shows the mail in a plain window where the user can complete it; there is no sending.
        /// </summary>
        public void Display()
        {
            Form window = new Form();
            window.Text = Subject;
            window.Size = new Size(600, 400);
            TextBox text = new TextBox();
            text.Multiline = true;
            text.Dock = DockStyle.Fill;
            text.Text = "To: " + To + "\r\nSubject: " + Subject + "\r\n\r\n" + Body;
            window.Controls.Add(text);
            window.Show();
        }
    }

    public class Explorer : Form
    {
        public readonly MenuStrip MenuBar = new MenuStrip();
        public readonly Panel NavigationPane = new Panel();
        public readonly Panel SubPane = new Panel();
        public readonly Panel ReadingPane = new Panel();
        public readonly ListBox FolderList = new ListBox();
        public readonly ListView MailList = new ListView();
        public readonly TextBox MessageText = new TextBox();
        private List<MailItem> Mails = new List<MailItem>();

        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;

        public Explorer(Application application)
        {
            Text = "Outlook";
            Size = new Size(1000, 650);
            NavigationPane.Dock = DockStyle.Left;
            NavigationPane.Width = 180;
            SubPane.Dock = DockStyle.Left;
            SubPane.Width = 360;
            ReadingPane.Dock = DockStyle.Fill;
            FolderList.Dock = DockStyle.Fill;
            FolderList.DisplayMember = "Name";
            MailList.Dock = DockStyle.Fill;
            MailList.View = View.Details;
            MailList.FullRowSelect = true;
            MailList.HideSelection = false;
            MailList.Columns.Add("From", 120);
            MailList.Columns.Add("Subject", 140);
            MailList.Columns.Add("Received", 100);
            MessageText.Dock = DockStyle.Fill;
            MessageText.Multiline = true;
            MessageText.ReadOnly = true;
            NavigationPane.Controls.Add(FolderList);
            SubPane.Controls.Add(MailList);
            ReadingPane.Controls.Add(MessageText);
            Controls.Add(ReadingPane);
            Controls.Add(SubPane);
            Controls.Add(NavigationPane);
            Controls.Add(MenuBar);
            MainMenuStrip = MenuBar;
            FolderList.SelectedIndexChanged += delegate { ShowFolder(); };
            MailList.SelectedIndexChanged += delegate { ShowSelection(); };
            foreach (OlDefaultFolders folder in new OlDefaultFolders[] { OlDefaultFolders.olFolderInbox, OlDefaultFolders.olFolderSentMail, OlDefaultFolders.olFolderJunk })
            {
                FolderList.Items.Add(application.Session.GetDefaultFolder(folder));
            }
            FolderList.SelectedIndex = 0;
            application.Explorers.Add(this);
        }

        public List<object> Selection
        {
            // Outlook's Selection collection counts from 1; this list counts from 0, in the order
            // of the selected indices.
            get { return MailList.SelectedIndices.Cast<int>().Select(index => (object)Mails[index]).ToList(); }
        }

        public void Display()
        {
            Show();
            Activate();
        }

        /// <summary>
        /// Raises Activated itself as well, since there may be no window manager to report it.
        /// </summary>
        public new void Activate()
        {
            base.Activate();
            OnActivated(EventArgs.Empty);
        }

        private void ShowFolder()
        {
            Mails = ((MAPIFolder)FolderList.SelectedItem).Items.Cast<MailItem>().ToList();
            MailList.Items.Clear();
            foreach (MailItem mail in Mails)
            {
                MailList.Items.Add(new ListViewItem(new string[] { mail.SenderName == "" ? mail.SenderEmailAddress : mail.SenderName, mail.Subject, mail.ReceivedTime.ToString("g") }));
            }
            ShowSelection();
        }

        private void ShowSelection()
        {
            List<object> selection = Selection;
            MessageText.Text = selection.Count == 1 ? ((MailItem)selection[0]).Body : "";
            if (SelectionChange != null) SelectionChange();
        }
    }
}
