/*
 * Holds the add-in's settings and person base, which Initialize loads from Storage and Shutdown
 * saves again, and turns menu clicks into changes to them. Initialize must run first: it fills
 * every field, attaches a handler to each button and ends by setting the buttons' pressed states.
 * Each click that changes a setting goes through ApplySettings. That saves, re-ranks when Auto
 * Rank is on, moves the panel through the position delegate, and refills every registered panel
 * and the menu. Panels made by CreateMainControl are refilled only after RegisterMainControl has
 * added them, and all of them share the one Persons and Settings objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;
using Application = Microsoft.Office.Interop.Outlook.Application;

namespace Melridor.Chilibase.AddInN
{
    /// <summary>
    /// The add-in's one shared worker: it holds the settings and the person base, wires the menu
    /// buttons that AddinModule hands in and keeps every open person panel up to date.
    /// </summary>
    public class AddinModuleAdapter
    {
        /// <summary>
        /// SetBoolMethod is called once, with true, at the end of Initialize;
        /// SetExplorerPositionMethod is kept and called with the new position on each
        /// ApplySettings.
        /// </summary>
        public delegate void SetBoolMethod(bool value);
        public delegate void SetExplorerPositionMethod(ExplorerPosition value);

        /// <summary>
        /// The maker's help page and mail addresses.
        /// </summary>
        private const string HelpUrl = "https://www.chilibase.example/help";
        private const string ErrorReportAddress = "support@chilibase.example";
        private const string RegistrationAddress = "registration@chilibase.example";

        /// <summary>
        /// Static and settable from outside; Shutdown sets it back to null, so code that reaches
        /// the adapter through it after shutdown gets null.
        /// </summary>
        public static AddinModuleAdapter Instance { get; set; }

        private Application HostApplication;
        private Settings Settings;
        private PersonBase Persons;
        /// <summary>
        /// Text of the last index, kept so that panels made or refilled later still show it; empty
        /// until the first Index.
        /// </summary>
        private string IndexResult = "";
        private SetExplorerPositionMethod SetMainViewerPosition;
        private ADXCommandBarButton[] Buttons;
        /// <summary>
        /// Maps each of the ten position buttons to the position it selects; RefreshMainMenuActions
        /// also uses it to press only the button of the current position.
        /// </summary>
        private Dictionary<ADXCommandBarButton, ExplorerPosition> PositionButtons;
        /// <summary>
        /// In the order of the panel's columns, which is not the order AddinModule hands them in.
        /// </summary>
        private ADXCommandBarButton[] ColumnButtons;
        private ADXCommandBarButton AutoRankButton;
        private ADXCommandBarButton ShowMeButton;
        private ADXCommandBarButton ShowSpamButton;
        /// <summary>
        /// The panels added through RegisterMainControl; only these are refilled when the settings
        /// or the base change.
        /// </summary>
        private readonly List<PersonPanel> MainControls = new List<PersonPanel>();

        /// <summary>
        /// Must be called once before any other member, since all the others use the fields set
        /// here. The ten position buttons become dictionary keys, so a null or repeated one among
        /// them throws.
        /// </summary>
        public void Initialize(object hostApplication, SetBoolMethod setMainViewerEnabled, SetExplorerPositionMethod setMainViewerPosition,
            ADXCommandBarButton fullIndex, ADXCommandBarButton quickIndex, ADXCommandBarButton options,
            ADXCommandBarButton autoRank, ADXCommandBarButton showMe, ADXCommandBarButton showSpam,
            ADXCommandBarButton topReadingPane, ADXCommandBarButton leftReadingPane, ADXCommandBarButton rightReadingPane, ADXCommandBarButton bottomReadingPane,
            ADXCommandBarButton topSubPane, ADXCommandBarButton leftSubPane, ADXCommandBarButton rightSubPane, ADXCommandBarButton bottomSubPane,
            ADXCommandBarButton bottomNavigationPane, ADXCommandBarButton off,
            ADXCommandBarButton help, ADXCommandBarButton reportError, ADXCommandBarButton registration, ADXCommandBarButton info,
            ADXCommandBarButton rankColumn, ADXCommandBarButton relevanceColumn, ADXCommandBarButton descriptionColumn,
            ADXCommandBarButton lastAbstractReceiverColumn, ADXCommandBarButton lastContactColumn,
            ADXCommandBarButton lastFromColumn, ADXCommandBarButton lastReceiverColumn)
        {
            HostApplication = (Application)hostApplication;
            // Each comes from its XML file if one exists, else is a new default object, so the
            // first run starts with an empty base and the reading-pane-right position.
            Settings = Storage.Load<Settings>(Settings.FileName);
            Persons = Storage.Load<PersonBase>(PersonBase.FileName);
            SetMainViewerPosition = setMainViewerPosition;
            PositionButtons = new Dictionary<ADXCommandBarButton, ExplorerPosition>
            {
                { topReadingPane, ExplorerPosition.ReadingPaneTop },
                { leftReadingPane, ExplorerPosition.ReadingPaneLeft },
                { rightReadingPane, ExplorerPosition.ReadingPaneRight },
                { bottomReadingPane, ExplorerPosition.ReadingPaneBottom },
                { topSubPane, ExplorerPosition.SubPaneTop },
                { leftSubPane, ExplorerPosition.SubPaneLeft },
                { rightSubPane, ExplorerPosition.SubPaneRight },
                { bottomSubPane, ExplorerPosition.SubPaneBottom },
                { bottomNavigationPane, ExplorerPosition.NavigationPaneBottom },
                { off, ExplorerPosition.Off }
            };
            foreach (KeyValuePair<ADXCommandBarButton, ExplorerPosition> pair in PositionButtons)
            {
                // Copied into a local so each handler keeps its own position; a click stores it
                // and applies all settings.
                ExplorerPosition position = pair.Value;
                pair.Key.Click += delegate { Settings.Position = position; ApplySettings(); };
            }
            // Ordered like Settings.Columns and the panel's column texts, so index n in all three
            // names the same column; Settings.Columns therefore needs at least seven entries.
            ColumnButtons = new ADXCommandBarButton[] { rankColumn, relevanceColumn, descriptionColumn, lastContactColumn, lastAbstractReceiverColumn, lastReceiverColumn, lastFromColumn };
            for (int i = 0; i < ColumnButtons.Length; i++)
            {
                // Needed because a for-loop variable is shared by every iteration: without the
                // copy, each handler would read i after the loop, 7, and index past
                // Settings.Columns. For example, the fourth button, lastContactColumn, gets column
                // 3 and toggles Settings.Columns[3], the Last contact column.
                int column = i;
                ColumnButtons[i].Click += delegate { Settings.Columns[column] = !Settings.Columns[column]; ApplySettings(); };
            }
            // Full rebuilds the base from all mail; quick reads only mail newer than the last
            // index.
            fullIndex.Click += delegate { Index(true); };
            quickIndex.Click += delegate { Index(false); };
            AutoRankButton = autoRank;
            // Turning Auto Rank on re-ranks at once, because ApplySettings ranks whenever the
            // setting is on.
            AutoRankButton.Click += delegate { Settings.AutoRank = !Settings.AutoRank; ApplySettings(); };
            ShowMeButton = showMe;
            ShowMeButton.Click += delegate { Settings.ShowMe = !Settings.ShowMe; ApplySettings(); };
            ShowSpamButton = showSpam;
            ShowSpamButton.Click += delegate { Settings.ShowSpam = !Settings.ShowSpam; ApplySettings(); };
            options.Click += delegate { ShowSettings(); };
            help.Click += delegate { Help.ShowHelp(null, HelpUrl); };
            reportError.Click += delegate { ComposeMail(ErrorReportAddress, "error report"); };
            registration.Click += delegate { ComposeMail(RegistrationAddress, "registration request"); };
            info.Click += delegate
            {
                // The about dialog is disposed as soon as it closes.
                using (Dialog about = Dialog.CreateAbout(ProductName, ProductVersion)) about.ShowDialog();
            };
            // All 27 buttons: ten fixed ones, the ten position buttons and the seven column
            // buttons, so RefreshMainMenuActions reaches every one.
            Buttons = new ADXCommandBarButton[] { fullIndex, quickIndex, options, autoRank, showMe, showSpam, help, reportError, registration, info }
                .Concat(PositionButtons.Keys).Concat(ColumnButtons).ToArray();
            // Runs only after all handlers are attached; the menu refresh comes last so the
            // pressed states match the loaded settings.
            setMainViewerEnabled(true);
            RefreshMainMenuActions();
        }

        public ExplorerPosition GetMainViewerExplorerPosition()
        {
            return Settings.Position;
        }

        /// <summary>
        /// Enables the buttons and sets each toggle's pressed state from the settings.
        /// </summary>
        public void RefreshMainMenuActions()
        {
            foreach (ADXCommandBarButton button in Buttons) button.Enabled = true;
            // When Settings.Position is one of the ten mapped values, exactly one position button
            // ends up pressed; for ReadingPaneHidden, SubPaneHidden or NavigationPane, none is.
            foreach (KeyValuePair<ADXCommandBarButton, ExplorerPosition> pair in PositionButtons) SetPressed(pair.Key, pair.Value == Settings.Position);
            for (int column = 0; column < ColumnButtons.Length; column++) SetPressed(ColumnButtons[column], Settings.Columns[column]);
            SetPressed(AutoRankButton, Settings.AutoRank);
            SetPressed(ShowMeButton, Settings.ShowMe);
            SetPressed(ShowSpamButton, Settings.ShowSpam);
        }

        /// <summary>
        /// Saves both files, so settings and a base changed since the last save survive to the next
        /// start.
        /// </summary>
        public void Shutdown()
        {
            Storage.Save(Settings, Settings.FileName);
            Storage.Save(Persons, PersonBase.FileName);
            Instance = null;
        }

        /// <summary>
        /// The new panel is filled once from the current base; it gets later refills only after
        /// RegisterMainControl has been called with it.
        /// </summary>
        public Control CreateMainControl()
        {
            PersonPanel panel = new PersonPanel();
            panel.Fill(Persons, Settings, IndexResult);
            return panel;
        }

        /// <summary>
        /// The control must be a panel made by CreateMainControl, else the cast throws; from here
        /// on it follows the explorer's selection and is refilled by RefreshMainControls.
        /// </summary>
        public void RegisterMainControl(Control control, Explorer explorer)
        {
            PersonPanel panel = (PersonPanel)control;
            panel.Follow(explorer);
            MainControls.Add(panel);
        }

        /// <summary>
        /// Must get a registered control, since Unfollow detaches from the explorer set by Follow;
        /// after removal the panel is no longer refilled.
        /// </summary>
        public void UnregisterMainControl(Control control)
        {
            PersonPanel panel = (PersonPanel)control;
            panel.Unfollow();
            MainControls.Remove(panel);
        }

        /// <summary>
        /// Indexes the mailbox into the person base, ranks it when Auto Rank is on, stores it and
        /// shows it with the result in every open panel.
        /// </summary>
        private void Index(bool full)
        {
            int read = Persons.Index(HostApplication, full);
            // The person count is read after indexing, so the text reads, for example, '120
            // messages read, 35 persons known'.
            IndexResult = string.Format("{0} messages read, {1} persons known", read, Persons.Persons.Count);
            // Without Auto Rank, ranks stay as they were, so persons added since the last ranking
            // keep rank 0, which the panel shows empty.
            if (Settings.AutoRank) Persons.RankByRelevance();
            // The base is saved right after indexing, not only at Shutdown.
            Storage.Save(Persons, PersonBase.FileName);
            // Only panels are refilled here; the menu's state does not change.
            RefreshMainControls();
        }

        private static string ProductName
        {
            // Read from the AssemblyProductAttribute of this assembly; used in dialog titles and
            // mail subjects.
            get { return ((AssemblyProductAttribute)Attribute.GetCustomAttribute(typeof(AddinModuleAdapter).Assembly, typeof(AssemblyProductAttribute))).Product; }
        }

        private static Version ProductVersion
        {
            // The assembly version, shown in the about dialog and written into composed mails.
            get { return typeof(AddinModuleAdapter).Assembly.GetName().Version; }
        }

        /// <summary>
        /// Lets the user edit a copy of the settings; OK stores and applies it.
        /// </summary>
        private void ShowSettings()
        {
            // Copy gives the copy its own Columns array, so edits in the grid touch neither the
            // live settings nor their columns until OK.
            Settings copy = Settings.Copy();
            PropertyGrid grid = new PropertyGrid();
            grid.SelectedObject = copy;
            using (Dialog dialog = new Dialog(ProductName + " Settings", grid, true))
            {
                // On Cancel or closing, the copy is dropped and nothing is saved or applied.
                if (dialog.ShowDialog() != DialogResult.OK) return;
            }
            // The copy replaces the settings only after the dialog is disposed, then is saved and
            // applied like a menu change.
            Settings = copy;
            ApplySettings();
        }

        /// <summary>
        /// Composes a mail to the maker with the add-in's version and displays it for the user to
        /// complete and send.
        /// </summary>
        private void ComposeMail(string to, string subject)
        {
            MailItem mail = (MailItem)HostApplication.CreateItem(OlItemType.olMailItem);
            mail.To = to;
            mail.Subject = ProductName + " " + subject;
            // The body holds the name and version followed by a blank line for the user's own
            // text; the subject is the product name plus, for instance, ' error report'.
            mail.Body = ProductName + " version " + ProductVersion + "\r\n\r\n";
            // Display opens the mail for editing; it is not sent here.
            mail.Display();
        }

        /// <summary>
        /// Stores the settings and applies them: the ranks, the panel's position, every open panel
        /// and the menu.
        /// </summary>
        private void ApplySettings()
        {
            // Saving comes first, so a change is stored before any of the later steps runs.
            Storage.Save(Settings, Settings.FileName);
            // Ranking runs before the panels are refilled so that they show the new ranks.
            if (Settings.AutoRank) Persons.RankByRelevance();
            SetMainViewerPosition(Settings.Position);
            RefreshMainControls();
            // The menu is refreshed last so the toggled button's pressed state follows the new
            // settings.
            RefreshMainMenuActions();
        }

        private void RefreshMainControls()
        {
            // Every registered panel gets the same shared base and settings objects.
            foreach (PersonPanel panel in MainControls) panel.Fill(Persons, Settings, IndexResult);
        }

        private static void SetPressed(ADXCommandBarButton button, bool pressed)
        {
            button.State = pressed ? ADXMsoButtonState.adxMsoButtonDown : ADXMsoButtonState.adxMsoButtonUp;
        }
    }
}
