/*
 * Tests for how indexing turns mail into persons shown in the panel. Before starting, the
 * constructor writes three mails. The first is from Ann to me, with bob in Cc, in the Inbox. The
 * second, an hour later in Sent Items, goes from me to Ann (her address in other case), with Carol
 * in Bcc. The third, two hours after the first, comes from an unknown sender in Junk E-mail. The
 * tests run a full or quick index through the menu and then compare the rows, the status text, the
 * row images and the selection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Melridor.Chilibase.Tests
{
    public class PersonTests : HostTest
    {
        /// <summary>
        /// Formatted with g, like the stub's Received column, because the expected rows hold the
        /// times in this form.
        /// </summary>
        private readonly string Monday9 = Monday.ToString("g");
        private readonly string Monday10 = Monday.AddHours(1).ToString("g");

        public PersonTests()
        {
            Mail("Inbox", Monday, "\"Ann Lee\" <ann@example.org>", Me, "Cc: bob@example.org\n");
            // ANN in capitals must merge with ann from the first mail into a single Ann Lee row,
            // so the matching of addresses ignores case.
            Mail("Sent Items", Monday.AddHours(1), Me, "Ann Lee <ANN@example.org>", "Bcc: Carol <carol@example.org>\n");
            Mail("Junk E-mail", Monday.AddHours(2), "winner@prizes.example.net", Me);
            Start();
        }

        private int[] ImageIndexes
        {
            get { return Panel.List.Items.Cast<ListViewItem>().Select(row => row.ImageIndex).ToArray(); }
        }

        [Fact]
        public void FullIndexFillsThePanelAndTheBaseIsKept()
        {
            Click("Chilibase", "Full Index...");
            string[] rows =
            {
                "|2|Ann Lee|" + Monday10 + "|" + Monday10 + "|" + Monday10 + "|" + Monday9,
                "|0|bob@example.org||||",
                "|1|Carol|" + Monday10 + "|" + Monday10 + "||"
            };
            Assert.Equal(rows, Rows);
            // Five persons are known but only three rows show: me and the junk sender are counted,
            // yet they stay hidden until Show Me and Show Spam are turned on.
            Assert.Equal("3 messages read, 5 persons known", Panel.Status.Text);
            Assert.All(ImageIndexes, image => Assert.Equal(0, image));
            Restart();
            Assert.Equal(rows, Rows);
        }

        [Fact]
        public void QuickIndexReadsOnlyWhatCameSinceTheLastIndex()
        {
            Click("Chilibase", "Full Index...");
            // Dated a minute from now, after the full index, so the quick index reads only this
            // mail: 1 message read and 6 persons known.
            Mail("Inbox", DateTime.Now.AddMinutes(1), "dan@example.org", Me);
            Restart();
            Click("Chilibase", "Quick Index...");
            Assert.Equal("1 messages read, 6 persons known", Panel.Status.Text);
            // Dan is added as a fourth row with importance 1.
            Assert.Equal(new[] { "2", "0", "1", "1" }, Rows.Select(row => row.Split('|')[1]));
        }

        [Fact]
        public void AutoRankRanksByImportanceNowAndAfterEachIndex()
        {
            Click("Chilibase", "Full Index...");
            Click("Chilibase", "Auto Rank");
            Assert.True(Item("Chilibase", "Auto Rank").Checked);
            // Ranks of Ann, bob and Carol in row order; Ann, the most important of them, gets rank
            // 1.
            Assert.Equal(new[] { "1", "5", "4" }, Rows.Select(row => row.Split('|')[0]));
            Mail("Sent Items", DateTime.Now.AddMinutes(1), Me, "bob@example.org");
            Mail("Sent Items", DateTime.Now.AddMinutes(2), Me, "bob@example.org");
            Click("Chilibase", "Quick Index...");
            // The two mails to bob raise his importance, and the quick index reranks: Ann moves to
            // 3, bob to 2 and Carol to 5.
            Assert.Equal(new[] { "3", "2", "5" }, Rows.Select(row => row.Split('|')[0]));
            Click("Chilibase", "Auto Rank");
            Mail("Sent Items", DateTime.Now.AddMinutes(3), Me, "carol@example.org");
            Click("Chilibase", "Quick Index...");
            // With Auto Rank off again, a further mail to Carol changes no rank.
            Assert.Equal(new[] { "3", "2", "5" }, Rows.Select(row => row.Split('|')[0]));
        }

        [Fact]
        public void ShowMeAndShowSpamShowTheirPersonsAndAreKept()
        {
            Click("Chilibase", "Full Index...");
            Click("Chilibase", "Show Me Person");
            Click("Chilibase", "Show Spam Person");
            Restart();
            Assert.True(Item("Chilibase", "Show Me Person").Checked);
            Assert.True(Item("Chilibase", "Show Spam Person").Checked);
            // With both shown there are five rows: me second with image 1, the junk sender last
            // with image 2, and image 0 for the rest.
            Assert.Equal(new[] { 0, 1, 0, 0, 2 }, ImageIndexes);
            Assert.Equal(Me, Rows[1].Split('|')[2]);
            Click("Chilibase", "Show Me Person");
            // Turning Show Me off again removes only my row.
            Assert.Equal(4, Rows.Length);
        }

        [Fact]
        public void SpamPersonWhoWritesOutsideJunkIsNoLongerSpam()
        {
            Click("Chilibase", "Full Index...");
            Click("Chilibase", "Show Spam Person");
            Assert.Contains(2, ImageIndexes);
            // The junk sender now writes into the Inbox, which must clear the spam image from
            // every row.
            Mail("Inbox", DateTime.Now.AddMinutes(1), "winner@prizes.example.net", Me);
            Click("Chilibase", "Quick Index...");
            Assert.DoesNotContain(2, ImageIndexes);
        }

        [Fact]
        public void SelectingMailSelectsItsSenderAndRecipients()
        {
            Click("Chilibase", "Full Index...");
            Explorer.MailList.Items[0].Selected = true;
            Assert.Equal(new[] { "Ann Lee", "bob@example.org" }, Panel.List.SelectedItems.Cast<ListViewItem>().Select(row => row.SubItems[2].Text));
        }
    }
}
