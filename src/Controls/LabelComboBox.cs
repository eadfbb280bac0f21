using System;
using System.Windows.Forms;

namespace LanroVel.Controls
{
    /// <summary>
    /// A caption beside a drop-down list.
    /// </summary>
    public partial class LabelComboBox : UserControl
    {
        public LabelComboBox()
        {
            InitializeComponent();
        }

        public event EventHandler SelectedIndexChanged;

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        /// <summary>
        /// The selected entry; setting it selects the entry with that text, and a text not in
        /// the list leaves the selection as it was.
        /// </summary>
        public override string Text
        {
            get { return cbxItems.Text; }
            set
            {
                int i = value == null ? -1 : cbxItems.FindStringExact(value);
                if (i >= 0)
                {
                    cbxItems.SelectedIndex = i;
                }
            }
        }

        public int SelectedIndex
        {
            get { return cbxItems.SelectedIndex; }
            set { cbxItems.SelectedIndex = value; }
        }

        public string SelectedText
        {
            get { return Convert.ToString(cbxItems.SelectedItem); }
        }

        public void AddItem(string item)
        {
            cbxItems.Items.Add(item);
        }

        private void cbxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }
    }
}
