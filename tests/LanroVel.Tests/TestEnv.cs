using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanroVel.Tests
{
    /// <summary>
    /// Each test's own database file, and the message boxes it was shown.
    /// </summary>
    public static class TestEnv
    {
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Answer given to the message boxes that ask.
        /// </summary>
        public static DialogResult Answer = DialogResult.OK;

        public static Db FreshDb()
        {
            Db.DbPath = Path.Combine(Path.GetTempPath(), "LanroVelTests", Path.GetRandomFileName() + ".db");
            Messages.Clear();
            Answer = DialogResult.OK;
            Utils.Message.Show = (text, buttons, icon) => { Messages.Add(text); return Answer; };
            return Db.GetDb();
        }
    }
}
