/*
 * Hosts one main control, docked to fill the whole form, inside an Outlook add-in form, taking the
 * control from the shared module adapter. Each time the Shown event fires, the control is
 * registered with the adapter together with the form's Explorer. On disposal it is unregistered,
 * but only if the Shown handler ran, as tracked by IsReleased.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melridor.Chilibase.AddInN
{
    public class MainControlAdapter : AddinExpress.OL.ADXOlForm
    {
        private System.DateTime StartTime;
        private System.Windows.Forms.Control MainControl;

        private IContainer components = null;
        
        
        /// <summary>
        /// Starts true so that a form disposed without ever being shown skips unregistering a
        /// control that was never registered.
        /// </summary>
        private bool IsReleased = true;
        
        public AddinModuleAdapter AddinModuleAdapter { get { return AddinModuleAdapter.Instance; } }
                
        public MainControlAdapter()
        {
            InitializeComponent();

            MainControl = AddinModuleAdapter.CreateMainControl();

            MainControl.Dock = DockStyle.Fill;

            // Removes any existing children so the main control is the form's only child.
            this.Controls.Clear();
            this.Controls.Add(MainControl);

            StartTime = DateTime.Now;
        }

        protected override void Dispose(bool disposing)
        {
            if (!IsReleased)
                Release();

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void Release()
        {
            IsReleased = true;

            AddinModuleAdapter.UnregisterMainControl(MainControl);
        }
         
        private void MainControlAdapter_Shown(object sender, EventArgs e)
        {
            IsReleased = false;

            // ExplorerObj is cast to the Outlook Explorer type, so an object of another type makes
            // this cast throw.
            AddinModuleAdapter.RegisterMainControl(MainControl, ((Microsoft.Office.Interop.Outlook.Explorer)(ExplorerObj)));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainControlAdapter
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(950, 487);
            this.Name = "Chilibase";
            this.Text = "Chilibase";
            this.Shown += new System.EventHandler(MainControlAdapter_Shown);
            this.ResumeLayout(false);

        }
    }
}
