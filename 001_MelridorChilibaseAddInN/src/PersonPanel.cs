using System;
using System.Windows.Forms;

namespace Melridor.Chilibase.AddInN
{
    /// <summary>
    /// The person panel: the list of persons with the columns that the settings show.
    /// </summary>
    public class PersonPanel : UserControl
    {
        private static readonly string[] ColumnTexts = { "Rank", "Importance", "Description", "Last contact", "Last to, cc, bcc", "Last to", "Last from" };

        public readonly ListView List = new ListView();

        public PersonPanel()
        {
            List.Dock = DockStyle.Fill;
            List.View = View.Details;
            List.FullRowSelect = true;
            List.HideSelection = false;
            Controls.Add(List);
        }

        public void Fill(Settings settings)
        {
            List.BeginUpdate();
            List.Clear();
            for (int column = 0; column < ColumnTexts.Length; column++)
            {
                if (settings.Columns[column]) List.Columns.Add(ColumnTexts[column], 100);
            }
            List.EndUpdate();
        }
    }
}
