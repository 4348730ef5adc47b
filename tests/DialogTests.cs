using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using Melridor.Chilibase.AddInN;
using Melridor.Chilibase.ResourcesN;
using Xunit;

namespace Melridor.Chilibase.Tests
{
    public class DialogTests : HostTest
    {
        /// <summary>
        /// The four-part assembly version; the About text and the composed mails must contain it
        /// exactly as written here.
        /// </summary>
        private readonly string Version = typeof(AddinModule).Assembly.GetName().Version.ToString();

        public DialogTests()
        {
            Start();
        }

        [Fact]
        public void SettingsOkStoresAndAppliesTheCopyAndCancelChangesNothing()
        {
            // First round cancels: Off is set on the grid's object, yet the panel must stay
            // visible afterwards, so the dialog edits a copy that Cancel throws away.
            OnDialog(dialog =>
            {
                Settings settings = (Settings)Descendants(dialog).OfType<PropertyGrid>().Single().SelectedObject;
                settings.Position = ExplorerPosition.Off;
                dialog.CancelButton.PerformClick();
            });
            Click("Chilibase", "Settings...");
            Assert.True(PanelForm.Visible);
            Icon icon = null;
            // Second round accepts with three changes. The icon is captured inside the dialog
            // because it is compared only after the dialog has closed.
            OnDialog(dialog =>
            {
                icon = dialog.Icon;
                Settings settings = (Settings)Descendants(dialog).OfType<PropertyGrid>().Single().SelectedObject;
                settings.Position = ExplorerPosition.SubPaneHidden;
                // Columns[0] is the first column, Rank, so accepting leaves 6 of the 7 columns and
                // unchecks the Rank button.
                settings.Columns[0] = false;
                settings.ShowMe = true;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Click("Chilibase", "Settings...");
            Assert.Same(Icons.DialogIcon, icon);
            Assert.Same(Explorer.SubPane, PanelForm.Parent);
            Assert.Equal(DockStyle.Fill, PanelForm.Dock);
            Assert.Equal(6, Panel.List.Columns.Count);
            Assert.False(Item("Chilibase", "Columns", "Rank").Checked);
            // After Restart, Show Me is still checked and the panel is back in the sub pane, so
            // the accepted settings were stored and not just applied.
            Restart();
            Assert.True(Item("Chilibase", "Show Me Person").Checked);
            Assert.Same(Explorer.SubPane, PanelForm.Parent);
        }

        [Fact]
        public void HelpOpensTheHelpPage()
        {
            string viewer = Path.Combine(Folder, "viewer");
            string opened = Path.Combine(Folder, "opened");
            Directory.CreateDirectory(Folder);
            // The script writes its first argument to a temporary name and then renames it, so the
            // poll below never reads a half-written file.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > '" + opened + ".new' && mv '" + opened + ".new' '" + opened + "'\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            Click("Chilibase", "Help...");
            // Polls up to 100 times at 50 ms each, about five seconds, because the viewer runs as
            // a separate process.
            for (int wait = 0; wait < 100 && !File.Exists(opened); wait++) Thread.Sleep(50);
            Assert.Equal("https://www.chilibase.example/help", File.ReadAllText(opened).Trim());
        }

        [Theory]
        [InlineData("Report Error...", "Chilibase error report", "support@chilibase.example")]
        [InlineData("Register Now...", "Chilibase registration request", "registration@chilibase.example")]
        public void MailToTheMakerIsComposedWithTheVersion(string button, string subject, string to)
        {
            Click("Chilibase", button);
            Form mail = System.Windows.Forms.Application.OpenForms.Cast<Form>().Single(form => form.Text == subject);
            string text = mail.Controls[0].Text;
            mail.Close();
            Assert.StartsWith("To: " + to + "\r\nSubject: " + subject, text);
            Assert.Contains("Chilibase version " + Version, text);
        }

        [Fact]
        public void AboutShowsLogoNameAndVersion()
        {
            string text = null;
            object logo = null;
            OnDialog(dialog =>
            {
                // Single throws unless the dialog holds exactly one label and exactly one picture
                // box.
                text = Descendants(dialog).OfType<Label>().Single().Text;
                logo = Descendants(dialog).OfType<PictureBox>().Single().Image;
            });
            Click("Chilibase", "About Chilibase...");
            // The label gives the name and the version on two lines, joined by CRLF.
            Assert.Equal("Chilibase\r\nVersion " + Version, text);
            Assert.Same(Images.Logo, logo);
        }
    }
}
