using System.IO;
using System.Linq;
using Xunit;

namespace BlueStarter.Tests
{
    /// <summary>
    /// The background check of BlueStarterServer.exe, and the settings file that both programs use.
    /// </summary>
    public class BlueStarterServerTests : WorkingDirectoryTest
    {
        /// <summary>
        /// Runs the server's Main as the scheduler starts it and returns what it registered.
        /// </summary>
        private static string[] RunServer()
        {
            return Registrations(() => typeof(XmlSettingsProvider).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
        }

        [Fact]
        public void ServerStartsTheProgramOfTheFirstPairingInRange()
        {
            string made = Path.Combine(Dir, "started");
            Store("Interval", "Timer", "IntervalTime", "15",
                  "DeviceAdddres1", "18838586676582", "DeviceName1", "Phone", "Program1", "/usr/bin/touch", "ProgramArgument1", made + "1",
                  "DeviceAdddres2", Headset, "DeviceName2", "Headset", "Program2", "/usr/bin/touch", "ProgramArgument2", made + "2");
            Assert.Equal(new[] { "RunAppAtEvent None", "RunAppAtTime 15" }, RunServer());
            Assert.True(Made(made + "2"));
            Assert.False(File.Exists(made + "1"));

            // Woken up with the power on, it registers nothing and looks for the pairings at once,
            // passing over slot 1, which was saved with no device.
            Store("Interval", "OnWakeUp", "IntervalTime", "0", "DeviceName1", "empty", "Program1", "/usr/bin/touch",
                  "DeviceAdddres2", CarKit, "DeviceName2", "CarKit", "Program2", "/usr/bin/touch", "ProgramArgument2", made + "3");
            Assert.Empty(RunServer());
            Assert.True(Made(made + "3"));
        }

        [Fact]
        public void ServerWithoutSettingsStartsAndRegistersNothing()
        {
            Assert.Empty(RunServer());
            Assert.Equal(new[] { "bluetooth-devices.txt" }, Directory.GetFiles(Dir, "*").Select(Path.GetFileName));
        }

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
