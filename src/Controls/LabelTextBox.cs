using System.Drawing;
using System.Windows.Forms;

namespace LanroVel.Controls
{
    /// <summary>
    /// A caption beside a text box.
    /// </summary>
    public partial class LabelTextBox : UserControl
    {
        public LabelTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The key presses of the text box; a handler may set Handled to refuse a key.
        /// </summary>
        public event KeyPressEventHandler InputKeyPress;

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public string Value
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        public Font ValueFont
        {
            get { return txtValue.Font; }
            set { txtValue.Font = value; }
        }

        public void SetMaxLen(int len)
        {
            txtValue.MaxLength = len;
        }

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputKeyPress != null)
            {
                InputKeyPress(sender, e);
            }
        }
    }
}
