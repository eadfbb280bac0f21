using System.Windows.Forms;

namespace LanroVel.Forms.FDA
{
    /// <summary>
    /// The form the FDA screens shown in MainForm's container (SecurityPolicy, User.Manage) derive
    /// from.
    /// </summary>
    public class Base : Form
    {
    }
}
