using System.Windows.Forms;

namespace LanroVel.Controls
{
    /// <summary>
    /// A caption beside a number box for a calibration value.
    /// </summary>
    public partial class labelUpDown : UserControl
    {
        public labelUpDown()
        {
            InitializeComponent();
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public decimal Value
        {
            get { return nudValue.Value; }
            // NumericUpDown throws when the value lies outside Minimum to Maximum, so set the
            // range before the value.
            set { nudValue.Value = value; }
        }

        public decimal CalibrationRangMax
        {
            get { return nudValue.Maximum; }
            // Lowering Maximum below the current Value moves Value down to it.
            set { nudValue.Maximum = value; }
        }

        public decimal CalibrationRangMin
        {
            get { return nudValue.Minimum; }
            set { nudValue.Minimum = value; }
        }

        public decimal CalibrationIncrement
        {
            get { return nudValue.Increment; }
            set { nudValue.Increment = value; }
        }
    }
}
