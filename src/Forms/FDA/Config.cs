using System.Windows.Forms;

namespace LanroVel.Forms.FDA
{
    /// <summary>
    /// Named only by AddAdmin.button1_Click, which no control is wired to: the plainest form.
    /// </summary>
    public class Config : Form
    {
    }
}
