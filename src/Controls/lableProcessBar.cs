using System.Windows.Forms;

namespace LanroVel.Controls
{
    /// <summary>
    /// A caption beside a bar showing a level (the battery level, 0 to 4).
    /// </summary>
    public partial class lableProcessBar : UserControl
    {
        public lableProcessBar()
        {
            InitializeComponent();
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public int Value
        {
            get { return pbValue.Value; }
            set { pbValue.Value = value; }
        }
    }
}
