using System;
using System.Windows.Forms;

namespace LanroVel.Utils
{
    /// <summary>
    /// The program's message boxes.
    /// </summary>
    public static class Message
    {
        /// <summary>
        /// Shows a box and gives the answer; the tests put their own answer here.
        /// </summary>
        public static Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> Show =
            (text, buttons, icon) => MessageBox.Show(text, Application.ProductName, buttons, icon);

        public static void ShowInfo(string text, bool isInfo)
        {
            Show(text, MessageBoxButtons.OK, isInfo ? MessageBoxIcon.Information : MessageBoxIcon.None);
        }

        public static void ShowError(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarning(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowConfirm(string text)
        {
            return Show(text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public static DialogResult ShowWarningQuestion(string text)
        {
            return Show(text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }
    }
}
