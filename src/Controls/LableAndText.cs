using System.Drawing;
using System.Windows.Forms;

namespace LanroVel.Controls
{
    /// <summary>
    /// A legend entry of the graph: a stroke in the curve's colour and the curve's text.
    /// </summary>
    public partial class LableAndText : UserControl
    {
        public LableAndText()
        {
            InitializeComponent();
        }

        public Color CurveColour
        {
            get { return lblColour.BackColor; }
            set { lblColour.BackColor = value; }
        }

        public string CurveText
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }
    }
}
