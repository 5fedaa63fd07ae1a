using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace BlueStarter.Tests
{
    /// <summary>
    /// What BlueStarter.exe does, through its forms as Main shows them.
    /// </summary>
    public class BlueStarterTests : WorkingDirectoryTest
    {
        private static BlueStarter Open()
        {
            // The form reads the settings and the radio when it is built or loaded.
            BlueStarter form = new BlueStarter();
            form.Show();
            // Processing the queued window messages lets the form finish loading before the test
            // reads its controls.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void OpenListsDevicesInRangeAndShowsSlot1()
        {
            // Slot 1 names CarKit, so CarKit is selected even though Headset comes first in the
            // list.
            Store("DeviceAdddres1", CarKit, "DeviceName1", "CarKit", "Program1", "/bin/app", "ProgramArgument1", "-a");
            using (BlueStarter form = Open())
            {
                ComboBox devices = Field<ComboBox>(form, "Devices");
                Assert.Equal(new object[] { "Headset", "CarKit" }, devices.Items.Cast<object>());
                Assert.Equal("CarKit", devices.SelectedItem);
                Assert.Equal("/bin/app", Field<TextBox>(form, "Applications").Text);
                Assert.Equal("-a", Field<TextBox>(form, "Arguments").Text);
                // Test is enabled only while the list holds at least one device; the second block
                // checks the empty case.
                Assert.True(Field<Button>(form, "Test").Enabled);
            }

            // With no radio file, no device is in range.
            File.Delete("bluetooth-devices.txt");
            using (BlueStarter form = Open())
            {
                Assert.Empty(Field<ComboBox>(form, "Devices").Items);
                Assert.False(Field<Button>(form, "Test").Enabled);
            }
        }

        [Fact]
        public void ConfigNrLoadsTheChosenSlot()
        {
            Store("DeviceAdddres1", CarKit, "DeviceName1", "CarKit", "Program1", "/bin/one", "ProgramArgument1", "-1",
                  "DeviceAdddres2", Headset, "DeviceName2", "Headset", "Program2", "/bin/two", "ProgramArgument2", "-2");
            using (BlueStarter form = Open())
            {
                // One step down shows slot 2 and loads that slot's device, program and argument.
                form.StorePos.DownButton();

                Assert.Equal("2", form.StorePos.Text);
                Assert.Equal("Headset", Field<ComboBox>(form, "Devices").SelectedItem);
                Assert.Equal("/bin/two", Field<TextBox>(form, "Applications").Text);
                Assert.Equal("-2", Field<TextBox>(form, "Arguments").Text);
            }
        }

        [Fact]
        public void SaveWritesTheSlotShown()
        {
            // No settings exist yet, so Save must create slot 2's keys itself.
            using (BlueStarter form = Open())
            {
                form.StorePos.DownButton();
                Field<ComboBox>(form, "Devices").SelectedItem = "CarKit";
                Field<TextBox>(form, "Applications").Text = "/bin/app";
                Field<TextBox>(form, "Arguments").Text = "-a";
                Field<Button>(form, "Save").PerformClick();

                // The stored address is CarKit's, the decimal form of A0B1C2D3E4F5 from the radio
                // file.
                Assert.Equal(CarKit, Stored("DeviceAdddres2"));
                Assert.Equal("CarKit", Stored("DeviceName2"));
                Assert.Equal("/bin/app", Stored("Program2"));
                Assert.Equal("-a", Stored("ProgramArgument2"));

                // With no device chosen the name is "empty" and no address is written.
                form.StorePos.DownButton();
                // An index of -1 leaves no device selected, which is the case saved as "empty".
                Field<ComboBox>(form, "Devices").SelectedIndex = -1;
                Field<Button>(form, "Save").PerformClick();

                Assert.Equal("empty", Stored("DeviceName3"));
                Assert.Null(Stored("DeviceAdddres3"));
            }
        }

        [Fact]
        public void TestStartsTheProgramOfTheDeviceInRange()
        {
            string made = Path.Combine(Dir, "started");
            using (BlueStarter form = Open())
            {
                // Only slot 2 is saved: slot 1, with no address, is passed over.
                form.StorePos.DownButton();
                Field<ComboBox>(form, "Devices").SelectedItem = "CarKit";
                Field<TextBox>(form, "Applications").Text = "/usr/bin/touch";
                Field<TextBox>(form, "Arguments").Text = made;
                // Test starts touch on the shown path; Made waits up to ten seconds, in 100 polls,
                // for the file it creates.
                Field<Button>(form, "Test").PerformClick();

                Assert.True(Made(made));
                Assert.Equal("device CarKit found, starting Application", Field<Label>(form, "TestProgress").Text);

                // The second Test finds no device, so it reports that and starts nothing.
                File.Delete("bluetooth-devices.txt");
                Field<Button>(form, "Test").PerformClick();

                Assert.Equal("no device(s) found", Field<Label>(form, "TestProgress").Text);
            }
        }

        [Fact]
        public void SearchConfigStoresAndShowsTheMode()
        {
            using (BlueStarter form = Open())
            {
                // Each entry is the radio button to check, the Interval value expected in the ini,
                // and the IntervalTime value expected; 15 is typed every time but is kept only for
                // timed checking.
                foreach (string[] mode in new[] { new[] { "TimingInterval", "Timer", "15" },
                                                  new[] { "Disable", "Timer", "0" },
                                                  new[] { "OnWakeUpInterval", "OnWakeUp", "0" } })
                {
                    IntervalConfig config = OpenSearchConfig(form);
                    Field<RadioButton>(config, mode[0]).Checked = true;
                    Field<NumericUpDown>(config, "IntervalTime").Value = 15;
                    // This menu item saves and closes the dialog, which IsDisposed confirms.
                    Field<MenuItem>(config, "menuItem1").PerformClick();

                    Assert.True(config.IsDisposed);
                    Assert.Equal(mode[1], Stored("Interval"));
                    Assert.Equal(mode[2], Stored("IntervalTime"));

                    config = OpenSearchConfig(form);
                    Assert.True(Field<RadioButton>(config, mode[0]).Checked, mode[0]);
                    // Reopening must show the saved mode; the interval box is usable, and holds
                    // 15, only for timed checking, and shows 1 in the other modes.
                    Assert.Equal(mode[0] == "TimingInterval", Field<NumericUpDown>(config, "IntervalTime").Enabled);
                    Assert.Equal(mode[0] == "TimingInterval" ? 15 : 1, Field<NumericUpDown>(config, "IntervalTime").Value);
                    config.Close();
                }

                // Timed checking chosen and closed without Save shows the stored wake-up again.
                IntervalConfig unsaved = OpenSearchConfig(form);
                Field<RadioButton>(unsaved, "TimingInterval").Checked = true;
                unsaved.Close();
                unsaved = OpenSearchConfig(form);
                Assert.True(Field<RadioButton>(unsaved, "OnWakeUpInterval").Checked);
                unsaved.Close();
            }
        }

        private static IntervalConfig OpenSearchConfig(BlueStarter form)
        {
            Field<MenuItem>(form, "IntervalConfigMenu").PerformClick();
            // Single throws unless exactly one IntervalConfig is open, so every earlier dialog
            // must be closed first.
            return Application.OpenForms.OfType<IntervalConfig>().Single();
        }

        [Fact]
        public void ExitRegistersTheServerForTheStoredMode()
        {
            // Timer 15 clears the event registrations, then schedules the server 15 minutes from
            // the time Registrations noted before Exit.
            Assert.Equal(new[] { "RunAppAtEvent None", "RunAppAtTime 15" }, ExitWith("Timer", "15"));
            // An interval of 0 schedules a run at the current time and then clears it.
            Assert.Equal(new[] { "RunAppAtEvent None", "RunAppAtTime 0", "RunAppAtTime cleared" }, ExitWith("Timer", "0"));
            // Wake-up mode clears the timed run and then registers the server for Wakeup.
            Assert.Equal(new[] { "RunAppAtTime 0", "RunAppAtTime cleared", "RunAppAtEvent None", "RunAppAtEvent Wakeup" },
                         ExitWith("OnWakeUp", "0"));
            // With no stored mode, Exit registers nothing.
            Assert.Empty(ExitWith(null, null));
        }

        /// <summary>
        /// Presses Exit with the mode stored and returns the registrations.
        /// </summary>
        private string[] ExitWith(string interval, string intervalTime)
        {
            // Deleting first makes each call start from no settings, so the null case truly has
            // none.
            File.Delete("bluestarter.ini");
            if (interval != null)
            {
                Store("Interval", interval, "IntervalTime", intervalTime);
            }
            BlueStarter form = Open();
            // Only calls made during the Exit click are captured and reduced to mode and minutes.
            string[] registrations = Registrations(() => Field<MenuItem>(form, "Exit").PerformClick());
            // Exit disposes the form, so the test does not wrap it in using.
            Assert.True(form.IsDisposed);
            return registrations;
        }

        [Fact]
        public void AboutShowsTheVersionAndMainMenuTheSettings()
        {
            using (BlueStarter form = Open())
            {
                Field<MenuItem>(form, "AboutMenu").PerformClick();

                Assert.True(Field<Panel>(form, "AboutPanel").Visible);
                Assert.False(Field<Panel>(form, "ConfigPanel").Visible);
                // The label carries the assembly version of BlueStarter.exe.
                Assert.Equal("BlueStarter Version " + typeof(BlueStarter).Assembly.GetName().Version,
                             Field<Label>(form, "SwVersion").Text);

                // MainMenu swaps the panels back: the settings panel is shown again and About is
                // hidden.
                Field<MenuItem>(form, "MainMenu").PerformClick();

                Assert.True(Field<Panel>(form, "ConfigPanel").Visible);
                Assert.False(Field<Panel>(form, "AboutPanel").Visible);
            }
        }

        [Fact]
        public void SoftKeyboardIsEnabledWhileATextBoxHasFocus()
        {
            using (BlueStarter form = Open())
            {
                InputPanel inputPanel = Field<InputPanel>(form, "InputPanel");

                // Focusing a text box enables the soft keyboard, and focusing the combo box
                // disables it again.
                Field<TextBox>(form, "Applications").Focus();
                Assert.True(inputPanel.Enabled);
                Field<ComboBox>(form, "Devices").Focus();
                Assert.False(inputPanel.Enabled);
                Field<TextBox>(form, "Arguments").Focus();
                Assert.True(inputPanel.Enabled);
            }
        }
    }
}
