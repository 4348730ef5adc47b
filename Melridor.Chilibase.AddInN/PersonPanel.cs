/*
 * Shows the person base as a details list whose columns and rows follow the settings, with the
 * index text under it. Fill rebuilds the list from scratch each time. Follow hooks the explorer's
 * selection event; after that, each selection change selects the rows whose address belongs to the
 * sender or a recipient of the selected mails. Follow must run before Unfollow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melridor.Chilibase.ResourcesN;
using Microsoft.Office.Interop.Outlook;

namespace Melridor.Chilibase.AddInN
{
    /// <summary>
    /// The person panel: the persons of the base with the columns that the settings show, and the
    /// result of the last index. While it follows an explorer, it selects the sender and the
    /// recipients of the mail selected there.
    /// </summary>
    public class PersonPanel : UserControl
    {
        /// <summary>
        /// In the order of Settings.Columns; index n here and there is the same column.
        /// </summary>
        private static readonly string[] ColumnTexts = { "Rank", "Importance", "Description", "Last contact", "Last to, cc, bcc", "Last to", "Last from" };

        public readonly ListView List = new ListView();
        public readonly Label Status = new Label();
        private Explorer Explorer;

        public PersonPanel()
        {
            List.Dock = DockStyle.Fill;
            List.View = View.Details;
            List.FullRowSelect = true;
            List.HideSelection = false;
            List.SmallImageList = new ImageList();
            // Image indexes 0, 1 and 2 are person, me and spam, as Fill picks them per row.
            List.SmallImageList.Images.AddRange(new Image[] { Images.Person, Images.Me, Images.Spam });
            Status.Dock = DockStyle.Bottom;
            Controls.Add(List);
            Controls.Add(Status);
        }

        public void Fill(PersonBase persons, Settings settings, string status)
        {
            List.BeginUpdate();
            // Clear drops the columns as well as the rows, so the columns are added again on each
            // fill.
            List.Clear();
            for (int column = 0; column < ColumnTexts.Length; column++)
            {
                if (settings.Columns[column]) List.Columns.Add(ColumnTexts[column], 100);
            }
            foreach (Person person in persons.Persons)
            {
                // && binds before ||, so a row is skipped if it is the user while ShowMe is off,
                // or spam while ShowSpam is off.
                if (person.Me && !settings.ShowMe || person.Spam && !settings.ShowSpam) continue;
                // Rank 0 means never ranked and shows empty; dates never set show empty through
                // ToText.
                string[] texts = { person.Rank == 0 ? "" : person.Rank.ToString(), person.Relevance.ToString(), person.Description,
                    ToText(person.LastContact), ToText(person.LastAbstractReceiver), ToText(person.LastReceiver), ToText(person.LastFrom) };
                // Keeps only the texts whose index is a shown column, so the cells line up with
                // the added headers; for example, with only Description and Last from on, the row
                // is the description and the last-from date.
                ListViewItem row = new ListViewItem(texts.Where((text, column) => settings.Columns[column]).ToArray());
                row.ImageIndex = person.Me ? 1 : person.Spam ? 2 : 0;
                // SelectSenderAndRecipients reads each row's address through the person stored in
                // Tag.
                row.Tag = person;
                List.Items.Add(row);
            }
            List.EndUpdate();
            Status.Text = status;
        }

        public void Follow(Explorer explorer)
        {
            Explorer = explorer;
            Explorer.SelectionChange += SelectSenderAndRecipients;
        }

        public void Unfollow()
        {
            Explorer.SelectionChange -= SelectSenderAndRecipients;
        }

        private void SelectSenderAndRecipients()
        {
            // Case-insensitive, like the address matching in PersonBase.
            HashSet<string> addresses = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (MailItem mail in Explorer.Selection.OfType<MailItem>())
            {
                addresses.Add(mail.SenderEmailAddress);
                addresses.UnionWith(mail.Recipients.Select(recipient => recipient.Address));
            }
            foreach (ListViewItem row in List.Items)
            {
                // Rows outside the selection are deselected, so the list marks only the current
                // mails' people.
                row.Selected = addresses.Contains(((Person)row.Tag).Address);
            }
        }

        private static string ToText(DateTime time)
        {
            // MinValue marks a date never seen; other dates use the current culture's short
            // general date and time pattern.
            return time == DateTime.MinValue ? "" : time.ToString("g");
        }
    }
}
