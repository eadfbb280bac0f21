using System.Windows.Forms;

namespace LanroVel.Controls
{
    /// <summary>
    /// A caption beside the text box of a serial number.
    /// </summary>
    public partial class LabelTextBoxSerial : UserControl
    {
        public LabelTextBoxSerial()
        {
            InitializeComponent();
        }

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

        public void SetMaxLen(int len)
        {
            // A shorter limit does not trim the serial already shown.
            txtValue.MaxLength = len;
        }

        public void SetFocus()
        {
            txtValue.Focus();
            // Selecting everything makes the next typing replace the whole serial.
            txtValue.SelectAll();
        }
    }
}
