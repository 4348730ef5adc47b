using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Melridor.Chilibase.AddInN;
using Melridor.Chilibase.ResourcesN;
using Microsoft.Win32;
using Xunit;

namespace Melridor.Chilibase.Tests
{
    public class AddinModuleTests : HostTest
    {
        private const string Position = "Person Panel Position";

        public AddinModuleTests()
        {
            Start();
        }

        [Fact]
        public void StartEnablesTheMenuAndShowsThePanelWithAllColumns()
        {
            Assert.True(Item("Chilibase", "Quick Index...").Enabled);
            Assert.Equal(Keys.Control | Keys.Q, Item("Chilibase", "Quick Index...").ShortcutKeys);
            Assert.False(Item("Chilibase", Position, "Reading Pane").Enabled);
            // The default position is Right, which the next asserts show as the form docked at the
            // right edge of the reading pane.
            Assert.Equal(new[] { "Right" }, PressedPositions());
            Assert.Same(Explorer.ReadingPane, PanelForm.Parent);
            Assert.Equal(DockStyle.Right, PanelForm.Dock);
            // Seven columns by default; the later tests count 6 after one is hidden and 7 when
            // none is.
            Assert.Equal(new[] { "Rank", "Importance", "Description", "Last contact", "Last to, cc, bcc", "Last to", "Last from" },
                Panel.List.Columns.Cast<ColumnHeader>().Select(column => column.Text));
        }

        [Fact]
        public void PositionMovesThePanelAndIsKept()
        {
            Click("Chilibase", Position, "Top");
            Assert.Same(Explorer.SubPane, PanelForm.Parent);
            Assert.Equal(DockStyle.Top, PanelForm.Dock);
            Click("Chilibase", Position, "Navigation Pane");
            Assert.Same(Explorer.NavigationPane, PanelForm.Parent);
            Assert.Equal(DockStyle.Bottom, PanelForm.Dock);
            // Only one position item is checked at a time: after two moves, only the last one is
            // pressed.
            Assert.Equal(new[] { "Navigation Pane" }, PressedPositions());
            Click("Chilibase", Position, "Off");
            Assert.False(PanelForm.Visible);
            // Off must survive the restart, and the navigation pane, where the form last was, must
            // then hold no panel form.
            Restart();
            Assert.Equal(new[] { "Off" }, PressedPositions());
            Assert.Empty(Explorer.NavigationPane.Controls.OfType<AddinExpress.OL.ADXOlForm>());
        }

        private string[] PressedPositions()
        {
            // OfType keeps only the ToolStripMenuItem children of the position submenu, so
            // separators and other kinds of item are skipped.
            return Item("Chilibase", Position).DropDownItems.OfType<ToolStripMenuItem>().Where(item => item.Checked).Select(item => item.Text).ToArray();
        }

        [Fact]
        public void ColumnButtonHidesItsColumnAndIsKept()
        {
            Click("Chilibase", "Columns", "Last to, cc, bcc");
            Assert.DoesNotContain("Last to, cc, bcc", Panel.List.Columns.Cast<ColumnHeader>().Select(column => column.Text));
            // Hiding one of seven leaves 6, and the neighbouring Last to button stays checked, so
            // each button acts on its own column only.
            Assert.Equal(6, Panel.List.Columns.Count);
            Assert.False(Item("Chilibase", "Columns", "Last to, cc, bcc").Checked);
            Assert.True(Item("Chilibase", "Columns", "Last to").Checked);
            Restart();
            Assert.Equal(6, Panel.List.Columns.Count);
            Assert.False(Item("Chilibase", "Columns", "Last to, cc, bcc").Checked);
        }

        [Fact]
        public void ActivationRefreshesTheMenuFromTheSettings()
        {
            // The button is disabled by hand, so only the refresh on activation can enable it
            // again.
            Module.FullIndexCommandBarButton.Enabled = false;
            Explorer.Activate();
            Assert.True(Item("Chilibase", "Full Index...").Enabled);
        }

        [Fact]
        public void PanelUnregistersWhenDisposed()
        {
            PersonPanel panel = Panel;
            // The old panel must still have all 7 columns after a column button is clicked, which
            // shows that a disposed form no longer receives column changes.
            PanelForm.Dispose();
            Click("Chilibase", "Columns", "Rank");
            Assert.Equal(7, panel.List.Columns.Count);
        }

        [Fact]
        public void RegisterWritesAndUnregisterRemovesTheOutlookKey()
        {
            const string key = @"Software\Microsoft\Office\Outlook\Addins\Melridor.Chilibase";
            // Both calls act on the current user's hive: after Register the key must hold
            // FriendlyName Chilibase, and after Unregister it must be gone entirely.
            AddinModule.AddinRegister(typeof(AddinModule));
            Assert.Equal("Chilibase", Registry.CurrentUser.OpenSubKey(key).GetValue("FriendlyName"));
            AddinModule.AddinUnregister(typeof(AddinModule));
            Assert.Null(Registry.CurrentUser.OpenSubKey(key));
        }

        [Fact]
        public void EveryImageAndIconLoads()
        {
            // Each public field of Images and Icons is read with no instance, so all of them must
            // be static, and none may be null.
            Assert.All(typeof(Images).GetFields().Concat(typeof(Icons).GetFields()), field => Assert.NotNull(field.GetValue(null)));
        }
    }
}
