// Stand-in for Add-in Express (AddinExpress.MSO and AddinExpress.OL), not Add-in Express itself:
// the types and members the add-in calls. The module connects to the Outlook stand-in, builds each
// explorer's menu from its command bars, reports explorer activation and hands each explorer to its
// forms managers, which dock their forms in the explorer's panes; registration writes the add-in's
// Outlook key in the registry.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    public enum ADXOfficeHostApp { ohaOutlook }

    [Flags]
    public enum ADXOlExplorerItemTypes { olMailItem = 1, olContactItem = 4 }

    [Flags]
    public enum ADXOlInspectorItemTypes { olContact = 1, olDistributionList = 2 }

    public enum ADXMsoButtonStyle { adxMsoButtonAutomatic }

    public enum ADXMsoButtonState { adxMsoButtonUp, adxMsoButtonDown }

    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);

    public delegate void ADXOlExplorer_EventHandler(object sender, object explorer);

    public delegate void ADXClick_EventHandler(object sender);

    /// <summary>
    /// A component of the module that takes part in each explorer.
    /// </summary>
    internal interface IExplorerPart
    {
        void Attach(Explorer explorer, ADXAddinModule module);
    }

    public class ADXAddinModule : Component
    {
        private const string AddinsKey = @"Software\Microsoft\Office\Outlook\Addins\";

        public string AddinName { get; set; }
        public bool HandleShortcuts { get; set; }
        public string PageTitle { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }
        public object HostApplication { get; private set; }

        public event ADXEvents_EventHandler AddinInitialize;
        public event ADXEvents_EventHandler AddinBeginShutdown;

        public virtual IContainer GetContainer()
        {
            return null;
        }

        public virtual void UninstallControls()
        {
        }

        public static void ADXRegister(Type t)
        {
            ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AddinsKey + GetProgId(t)))
            {
                key.SetValue("FriendlyName", module.AddinName);
                key.SetValue("LoadBehavior", 3);
            }
        }

        public static void ADXUnregister(Type t)
        {
            Registry.CurrentUser.DeleteSubKeyTree(AddinsKey + GetProgId(t), false);
        }

        private static string GetProgId(Type t)
        {
            return ((ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute))).Value;
        }

        /// <summary>
        /// Called by the host when it loads the add-in: initializes it, then joins it to every open
        /// explorer.
        /// </summary>
        public void OnConnection(object application)
        {
            HostApplication = application;
            if (AddinInitialize != null) AddinInitialize(this, EventArgs.Empty);
            foreach (Explorer explorer in ((Microsoft.Office.Interop.Outlook.Application)application).Explorers)
            {
                foreach (IExplorerPart part in GetContainer().Components.OfType<IExplorerPart>())
                {
                    part.Attach(explorer, this);
                }
            }
        }

        /// <summary>
        /// Called by the host when it unloads the add-in.
        /// </summary>
        public void OnDisconnection()
        {
            if (AddinBeginShutdown != null) AddinBeginShutdown(this, EventArgs.Empty);
            HostApplication = null;
        }
    }

    public abstract class ADXCommandBarControl : Component
    {
        /// <summary>
        /// The menu items that show this control, one in each explorer.
        /// </summary>
        internal readonly List<ToolStripMenuItem> Items = new List<ToolStripMenuItem>();
        private bool enabled = true;

        protected ADXCommandBarControl(IContainer container)
        {
            container.Add(this);
        }

        public string Caption { get; set; }
        public string ControlTag { get; set; }
        public bool BeginGroup { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Update(); }
        }

        /// <summary>
        /// The stub shows each control as a WinForms menu item in the explorer form's menu strip,
        /// one item per explorer, whereas Add-in Express adds controls to Outlook's own command
        /// bars; BeforeID, Temporary and the item-type properties have no effect here.
        /// </summary>
        internal static void Build(List<ADXCommandBarControl> controls, ToolStripItemCollection target, bool shortcuts)
        {
            foreach (ADXCommandBarControl control in controls)
            {
                if (control.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                ToolStripMenuItem item = new ToolStripMenuItem(control.Caption);
                control.Items.Add(item);
                control.Fill(item, shortcuts);
                control.Update();
                target.Add(item);
            }
        }

        internal abstract void Fill(ToolStripMenuItem item, bool shortcuts);

        internal virtual void Update()
        {
            foreach (ToolStripMenuItem item in Items) item.Enabled = enabled;
        }
    }

    public class ADXCommandBarPopup : ADXCommandBarControl
    {
        public readonly List<ADXCommandBarControl> Controls = new List<ADXCommandBarControl>();

        public ADXCommandBarPopup(IContainer container) : base(container)
        {
        }

        public int BeforeID { get; set; }
        public ADXOlExplorerItemTypes OlExplorerItemTypes { get; set; }
        public ADXOlInspectorItemTypes OlInspectorItemTypes { get; set; }

        internal override void Fill(ToolStripMenuItem item, bool shortcuts)
        {
            Build(Controls, item.DropDownItems, shortcuts);
        }
    }

    public class ADXCommandBarButton : ADXCommandBarControl
    {
        private ADXMsoButtonState state;

        public ADXCommandBarButton(IContainer container) : base(container)
        {
        }

        public event ADXClick_EventHandler Click;

        public Color ImageTransparentColor { get; set; }
        public string ShortcutText { get; set; }
        public ADXMsoButtonStyle Style { get; set; }

        public ADXMsoButtonState State
        {
            get { return state; }
            set { state = value; Update(); }
        }

        internal override void Fill(ToolStripMenuItem item, bool shortcuts)
        {
            item.Click += delegate { if (Click != null) Click(this); };
            item.ShortcutKeyDisplayString = ShortcutText;
            if (shortcuts && ShortcutText != null) item.ShortcutKeys = (Keys)new KeysConverter().ConvertFromInvariantString(ShortcutText);
        }

        internal override void Update()
        {
            base.Update();
            // Where Add-in Express shows a pressed Office button, this stub checks the menu item.
            foreach (ToolStripMenuItem item in Items) item.Checked = state == ADXMsoButtonState.adxMsoButtonDown;
        }
    }

    /// <summary>
    /// Adds its controls to the explorer's menu bar.
    /// </summary>
    public class ADXOlExplorerCommandBar : Component, IExplorerPart
    {
        public readonly List<ADXCommandBarControl> Controls = new List<ADXCommandBarControl>();

        public ADXOlExplorerCommandBar(IContainer container)
        {
            container.Add(this);
        }

        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public ADXOlExplorerItemTypes ItemTypes { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }

        void IExplorerPart.Attach(Explorer explorer, ADXAddinModule module)
        {
            ADXCommandBarControl.Build(Controls, explorer.MenuBar.Items, module.HandleShortcuts);
        }
    }

    public class ADXOutlookAppEvents : Component, IExplorerPart
    {
        public ADXOutlookAppEvents(IContainer container)
        {
            container.Add(this);
        }

        public event ADXOlExplorer_EventHandler ExplorerActivate;

        void IExplorerPart.Attach(Explorer explorer, ADXAddinModule module)
        {
            explorer.Activated += delegate { if (ExplorerActivate != null) ExplorerActivate(this, explorer); };
        }
    }
}

namespace AddinExpress.OL
{
    using AddinExpress.MSO;

    public enum ADXOlCachingStrategy { ExplorerSession }

    [Flags]
    public enum ADXOlExplorerItemTypes { olMailItem = 1, olContactItem = 4 }

    /// <summary>
    /// Each value is the pane (value / 5: reading pane, sub pane, navigation pane) and the side of it
    /// (value % 5: top, left, right, bottom, or filling it).
    /// </summary>
    public enum ADXOlExplorerLayout
    {
        olExplorerLayoutReadingPaneTop, olExplorerLayoutReadingPaneLeft, olExplorerLayoutReadingPaneRight, olExplorerLayoutReadingPaneBottom, olExplorerLayoutReadingPaneHidden,
        olExplorerLayoutSubPaneTop, olExplorerLayoutSubPaneLeft, olExplorerLayoutSubPaneRight, olExplorerLayoutSubPaneBottom, olExplorerLayoutSubPaneHidden,
        olExplorerLayoutNavigationPaneBottom = 13, olExplorerLayoutNavigationPane, olExplorerLayoutOff
    }

    public class ADXOlForm : Form
    {
        public object ExplorerObj { get; set; }
    }

    public class ADXOlFormsManager : Component, IExplorerPart
    {
        public readonly List<ADXOlFormsCollectionItem> Items = new List<ADXOlFormsCollectionItem>();
        private ADXAddinModule Owner;

        public ADXOlFormsManager(IContainer container)
        {
            container.Add(this);
        }

        public void SetOwner(ADXAddinModule owner)
        {
            Owner = owner;
        }

        void IExplorerPart.Attach(Explorer explorer, ADXAddinModule module)
        {
            foreach (ADXOlFormsCollectionItem item in Items) item.Attach(explorer, Owner.GetType().Assembly);
        }
    }

    /// <summary>
    /// Shows a form of the class FormClassName in each explorer while it is enabled and its layout
    /// is not off, docked as the layout says; hides it otherwise and disposes it with its explorer.
    /// </summary>
    public class ADXOlFormsCollectionItem : Component
    {
        private readonly Dictionary<Explorer, ADXOlForm> Forms = new Dictionary<Explorer, ADXOlForm>();
        private System.Reflection.Assembly FormAssembly;
        private bool enabled = true;
        private ADXOlExplorerLayout layout;

        public ADXOlFormsCollectionItem(IContainer container)
        {
            container.Add(this);
        }

        public ADXOlCachingStrategy Cached { get; set; }
        public ADXOlExplorerItemTypes ExplorerItemTypes { get; set; }
        public string FormClassName { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Apply(); }
        }

        public ADXOlExplorerLayout ExplorerLayout
        {
            get { return layout; }
            set { layout = value; Apply(); }
        }

        internal void Attach(Explorer explorer, System.Reflection.Assembly formAssembly)
        {
            FormAssembly = formAssembly;
            Forms.Add(explorer, null);
            explorer.FormClosed += delegate
            {
                if (Forms[explorer] != null) Forms[explorer].Dispose();
                Forms.Remove(explorer);
            };
            Apply();
        }

        /// <summary>
        /// The stub makes the form a child control docked in a pane of the explorer form at half
        /// the pane's size, whereas Add-in Express embeds it in Outlook's own window regions.
        /// </summary>
        private void Apply()
        {
            foreach (Explorer explorer in Forms.Keys.ToList())
            {
                ADXOlForm form = Forms[explorer];
                if (!enabled || layout == ADXOlExplorerLayout.olExplorerLayoutOff)
                {
                    if (form != null) form.Hide();
                    continue;
                }
                if (form == null || form.IsDisposed)
                {
                    form = (ADXOlForm)Activator.CreateInstance(FormAssembly.GetType(FormClassName));
                    form.ExplorerObj = explorer;
                    form.TopLevel = false;
                    form.FormBorderStyle = FormBorderStyle.None;
                    Forms[explorer] = form;
                }
                Control pane = new Control[] { explorer.ReadingPane, explorer.SubPane, explorer.NavigationPane }[(int)layout / 5];
                form.Dock = new DockStyle[] { DockStyle.Top, DockStyle.Left, DockStyle.Right, DockStyle.Bottom, DockStyle.Fill }[(int)layout % 5];
                form.Size = new Size(pane.Width / 2, pane.Height / 2);
                form.Parent = pane;
                if (form.Dock == DockStyle.Fill) form.BringToFront(); else form.SendToBack();
                form.Show();
            }
        }
    }
}
