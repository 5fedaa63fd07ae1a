using System.IO;
using Xunit;

namespace BlueStarter.Tests
{
    /// <summary>
    /// The settings file that both programs use.
    /// </summary>
    public class BlueStarterServerTests : WorkingDirectoryTest
    {
        [Fact]
        public void XmlSettingsProviderRules()
        {
            XmlSettingsProvider missing = new XmlSettingsProvider("missing.ini");
            Assert.False(missing.LoadAll());
            Assert.Empty(missing.Settings);

            File.WriteAllText("bluestarter.ini", "<AppSettings><add Name=\"A\" Value=\"1\" /><add Name=\"A\" Value=\"2\" /></AppSettings>");
            XmlSettingsProvider xsp = new XmlSettingsProvider("bluestarter.ini");
            Assert.True(xsp.LoadAll());
            Assert.Equal("2", xsp.Settings["A"]);

            xsp.AddSetting("A", "3");
            xsp.AddSetting("B", "<\"&\">");
            Assert.Equal("3", xsp.Settings["A"]);
            Assert.True(xsp.SaveAll());

            XmlSettingsProvider reloaded = new XmlSettingsProvider("bluestarter.ini");
            reloaded.LoadAll();
            Assert.Equal(xsp.Settings, reloaded.Settings);
        }
    }
}
