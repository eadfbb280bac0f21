using LanroVel.Consts;
using Xunit;

namespace LanroVel.Tests
{
    public class StartTests
    {
        [Fact]
        public void SettingsFileIsReadAndDatabaseKeepsConfig()
        {
            Segment.loadSysConfig();
            Assert.False(Segment.FDAEnable);
            Assert.Equal("zh", Segment.Language);
            Assert.StartsWith("http://127.0.0.1:", Segment.CloudUrl);

            Db db = TestEnv.FreshDb();
            // A key never saved reads as an empty string.
            Assert.Equal("", db.ReadConfig("SecurityPolicy"));
            Assert.True(db.SaveConfig("SecurityPolicy", "{}"));
            // A new Db instance reads the value, so it was written to the file.
            Assert.Equal("{}", new Db().ReadConfig("SecurityPolicy"));
        }
    }
}
