/*
 * Builds a modal window that docks the given content above a bottom bar of buttons; the about
 * window is made from a label and the logo through the same constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melridor.Chilibase.ResourcesN;

namespace Melridor.Chilibase.AddInN
{
    /// <summary>
    /// The add-in's plain modal dialog: its content over an OK button, and a Cancel button where
    /// asked for, with the dialog icon.
    /// </summary>
    public class Dialog : Form
    {
        public Dialog(string title, Control content, bool cancel)
        {
            Text = title;
            Icon = Icons.DialogIcon;
            ClientSize = new Size(400, 300);
            StartPosition = FormStartPosition.CenterScreen;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            // OK answers Enter and Cancel answers Escape; with the right-to-left flow, OK stands
            // at the right and Cancel to its left.
            AcceptButton = AddButton(buttons, "OK", DialogResult.OK);
            if (cancel) CancelButton = AddButton(buttons, "Cancel", DialogResult.Cancel);
            // The content is added before the button bar because WinForms docks the last added
            // control first, so the bar takes the bottom 36 pixels and the content fills the rest.
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
            Controls.Add(buttons);
        }

        private static Button AddButton(FlowLayoutPanel buttons, string text, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            buttons.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Shows the logo with the add-in's name and version.
        /// </summary>
        public static Dialog CreateAbout(string name, Version version)
        {
            Label label = new Label();
            label.Text = name + "\r\nVersion " + version;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Dock = DockStyle.Fill;
            PictureBox logo = new PictureBox();
            logo.Image = Images.Logo;
            logo.SizeMode = PictureBoxSizeMode.CenterImage;
            logo.Dock = DockStyle.Left;
            Panel content = new Panel();
            content.Controls.Add(label);
            // Added after the label for the same docking reason: the logo takes the left side and
            // the label fills what remains.
            content.Controls.Add(logo);
            // No Cancel button; OK or closing the window ends it.
            return new Dialog("About " + name, content, false);
        }
    }
}
