/*
 * Lets the user bind up to five Bluetooth devices to a program and its arguments, test those
 * bindings, and schedule a background checker on exit. The constructor loads the settings store
 * into the static _settings field, discovers nearby devices and fills the device list, which
 * Save_Click later searches to turn the selected name into an address. Each of the five slots is
 * stored as four keys with suffixes 1 to 5 (DeviceAdddres, DeviceName, Program, ProgramArgument),
 * and the slot picker StorePos selects which suffix is read and written. IntervalConfig edits the
 * Interval and IntervalTime keys in the same shared store, and Exit_Click reads them to register
 * BlueStarterServer.exe with the notification system before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using Microsoft.WindowsCE.Forms;
using OpenNETCF.Diagnostics;
using OpenNETCF.Win32;
using OpenNETCF.Win32.Notify;

namespace BlueStarter
{
    public class BlueStarter : Form
    {
        /// <summary>
        /// Shared with IntervalConfig, which reads and writes it directly, so a BlueStarter must be
        /// constructed before any IntervalConfig is opened.
        /// </summary>
        internal static XmlSettingsProvider _settings;

        #region Windows Form Designer generated code
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem Exit;
        private System.Windows.Forms.MenuItem AboutMenu;
        private System.Windows.Forms.Button Test;
        private System.Windows.Forms.ComboBox Devices;
        private System.Windows.Forms.TextBox Applications;
        private System.Windows.Forms.Panel ConfigPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label TestProgress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Arguments;
        private System.Windows.Forms.MenuItem IntervalConfigMenu;
        private System.Windows.Forms.Panel AboutPanel;
        private System.Windows.Forms.Label AboutText;
        private System.Windows.Forms.MenuItem MainMenu;
        private System.Windows.Forms.Label SwVersion;
        private InputPanel InputPanel;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.DomainUpDown StorePos;
        #endregion

        /// <summary>
        /// The bluetooth devices found by the discovery at start-up.
        /// </summary>
        private BluetoothDeviceInfo[] _dev;

        /// <summary>
        /// Holds the start-up discovery result and may be null; Save_Click looks up the selected
        /// device name here to find the address it stores.
        /// </summary>
        public BluetoothDeviceInfo[] Devs {
            get { return _dev; }
            set { _dev = value; }
        }

        /// <summary>
        /// Constructor sets the user interface, loads the settings and lists
        /// the bluetooth devices in range
        /// </summary>

        public BlueStarter()
        {
            InitializeComponent();

            // Keeps the soft keyboard hidden until one of the two text boxes gets focus.
            InputPanel.Enabled = false;

            SwVersion.Text = "BlueStarter Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();

            _settings = new XmlSettingsProvider("bluestarter.ini");
            _settings.LoadAll();

            // Save starts disabled only when the loaded store holds exactly three entries; any
            // edit to the device, program or arguments enables it again.
            Save.Enabled = _settings.Settings.Count != 3;

            // Items 1 to 5 map to slot suffixes 1 to 5, because the handlers use SelectedIndex + 1
            // as the suffix.
            StorePos.Items.Add(1);
            StorePos.Items.Add(2);
            StorePos.Items.Add(3);
            StorePos.Items.Add(4);
            StorePos.Items.Add(5);

            StorePos.SelectedIndex = 0;
            
            // Discovery for other bluetooth devices and store them on the user interface

            BluetoothClient bt = new BluetoothClient();

            // The first argument caps the number of devices returned; this call and the one in
            // Test_Click differ only in that cap and the last flag.
            Devs = bt.DiscoverDevices(100, true, false, false, false);

            if (Devs != null)
            {
                // Test becomes usable only when at least one device was found. A missing
                // DeviceName1 key is caught inside the loop, so every device is still added to the
                // list.
                foreach (BluetoothDeviceInfo dev in Devs)
                {
                    Test.Enabled = true;
                    Devices.Items.Add(dev.DeviceName);

                    try
                    {
                        if (dev.DeviceName.Equals(_settings.Settings["DeviceName1"]))
                        {
                            Devices.SelectedItem = dev.DeviceName;
                        }

                    }
                    catch (KeyNotFoundException)
                    {
                    }
                }
            }

            // Reads the unnumbered Program and ProgramArgument keys. If Program is missing, the
            // exception also skips the Arguments line.
            try
            {
                Applications.Text = _settings.Settings["Program"];
                Arguments.Text = _settings.Settings["ProgramArgument"];

            }
            catch (KeyNotFoundException)
            {
            }
        }


        /// <summary>
        /// Carries a status message to ControlInvoke through Control.Invoke.
        /// </summary>
        private delegate void ControlHandler(string text);

        /// <summary>
        /// Update repaints the label at once, so the message is visible while the blocking
        /// discovery that follows keeps the message loop busy.
        /// </summary>
        private void ControlInvoke(string text)
        {
            TestProgress.Text = text;
            TestProgress.Update();
        }

        /// <summary> 
        /// Saves the current entry, searches for devices for 10 seconds and starts
        /// the application stored for the first device that matches a saved address
        /// </summary>
        private void Test_Click(object sender, EventArgs e)
        {
            // Disabled for the whole run, so a second click cannot start another discovery. It is
            // enabled again at the end even when nothing is found.
            Test.Enabled = false;
            bool found = false;

            // Persists the entry on screen first, so the slot just edited takes part in the
            // matching below. The null sender and arguments are not used by Save_Click.
            Save_Click(null, null);

            string text = "Start searching for device(s)";
            this.Invoke(new ControlHandler(ControlInvoke), text);
           
            BluetoothClient bt = new BluetoothClient();

            BluetoothDeviceInfo[] discovered = bt.DiscoverDevices(10, true, false, false, true);
            bt.Dispose();

            if (discovered.Length > 0)
            {
                foreach (BluetoothDeviceInfo dev in discovered)
                {
                    // The catches apply per device. For example, if a device matches
                    // DeviceAdddres2 but Program2 is missing, the KeyNotFoundException skips that
                    // device's remaining slots and the loop moves on to the next device with found
                    // still false.
                    try
                    {
                        // Addresses are compared as the decimal text of ToInt64, the same form
                        // Save_Click writes. For each device, slots are tried from 1 to 5, and the
                        // first match starts its program and ends the search. A slot with no stored
                        // address, such as one saved with no device, is passed over.
                        if (_settings.Settings.ContainsKey("DeviceAdddres1") &&
                            dev.DeviceAddress.ToInt64().ToString().Equals(_settings.Settings["DeviceAdddres1"]))
                        {
                            OpenNETCF.Diagnostics.Process.Start(_settings.Settings["Program1"],
                                                                 _settings.Settings["ProgramArgument1"]);
                            found = true;
                            text = "device " + _settings.Settings["DeviceName1"] + " found, starting Application";
                            this.Invoke(new ControlHandler(ControlInvoke), text);

                            break;
                        }
                        if (_settings.Settings.ContainsKey("DeviceAdddres2") &&
                            dev.DeviceAddress.ToInt64().ToString().Equals(_settings.Settings["DeviceAdddres2"]))
                        {
                            OpenNETCF.Diagnostics.Process.Start(_settings.Settings["Program2"],
                                                                 _settings.Settings["ProgramArgument2"]);
                            text = "device " + _settings.Settings["DeviceName2"] + " found, starting Application";
                            this.Invoke(new ControlHandler(ControlInvoke), text);

                            found = true;
                            break;
                        }
                        if (_settings.Settings.ContainsKey("DeviceAdddres3") &&
                            dev.DeviceAddress.ToInt64().ToString().Equals(_settings.Settings["DeviceAdddres3"]))
                        {
                            OpenNETCF.Diagnostics.Process.Start(_settings.Settings["Program3"],
                                                                 _settings.Settings["ProgramArgument3"]);
                            text = "device " + _settings.Settings["DeviceName3"] + " found, starting Application";
                            this.Invoke(new ControlHandler(ControlInvoke), text);

                            found = true;
                            break;
                        }
                        if (_settings.Settings.ContainsKey("DeviceAdddres4") &&
                            dev.DeviceAddress.ToInt64().ToString().Equals(_settings.Settings["DeviceAdddres4"]))
                        {
                            OpenNETCF.Diagnostics.Process.Start(_settings.Settings["Program4"],
                                                                 _settings.Settings["ProgramArgument4"]);
                            text = "device " + _settings.Settings["DeviceName4"] + " found, starting Application";
                            this.Invoke(new ControlHandler(ControlInvoke), text);

                            found = true;
                            break;
                        }
                        if (_settings.Settings.ContainsKey("DeviceAdddres5") &&
                            dev.DeviceAddress.ToInt64().ToString().Equals(_settings.Settings["DeviceAdddres5"]))
                        {
                            OpenNETCF.Diagnostics.Process.Start(_settings.Settings["Program5"],
                                                                 _settings.Settings["ProgramArgument5"]);
                            text = "device " + _settings.Settings["DeviceName5"] + " found, starting Application";
                            this.Invoke(new ControlHandler(ControlInvoke), text);

                            found = true;
                            break;
                        }
                    }
                    catch (FormatException)
                    {
                    }
                    catch (KeyNotFoundException)
                    {
                    }

                }
            }

            // Also reached when every match ended in a caught exception, because found is set only
            // after Process.Start returns.
            if (!found)
            {
                text = "no device(s) found";
                this.Invoke(new ControlHandler(ControlInvoke), text);

            }

            Test.Enabled = true;

        }

        /// <summary>
        /// Marks the form as having unsaved changes.
        /// </summary>
        private void Devices_SelectedIndexChanged(object sender, EventArgs e)
        {
            Save.Enabled = true;
        }

        /// <summary>
        /// Also wired to Arguments.TextChanged, so editing either text box enables Save.
        /// </summary>
        private void Applications_TextChanged(object sender, EventArgs e)
        {
            Save.Enabled = true;
        }

        /// <summary>
        /// Writes the on-screen entry into slot StorePos.SelectedIndex + 1. For example, index 2
        /// gives the keys DeviceAdddres3, Program3, DeviceName3 and ProgramArgument3. The address
        /// is written only when a discovered device has the selected name, so with no selection the
        /// slot keeps any earlier address while its name becomes "empty". If several devices share
        /// the name, each one writes the key and the last one stays. SaveAll then persists the
        /// whole store.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            string deviceAddress = string.Empty;
        
            Save.Enabled = false;

            int position = StorePos.SelectedIndex + 1;

            foreach (BluetoothDeviceInfo dev in Devs)
            {
                if (dev.DeviceName.Equals(Devices.SelectedItem))
                {
                    // Stored as the decimal text of the 64-bit address, the form Test_Click
                    // compares against.
                    deviceAddress = dev.DeviceAddress.ToInt64().ToString();
                    _settings.AddSetting("DeviceAdddres" + position, deviceAddress);
                }
            }
            _settings.AddSetting("Program" + position, Applications.Text);
            _settings.AddSetting("DeviceName" + position, Devices.SelectedItem != null ?  Devices.SelectedItem.ToString() : "empty");
            _settings.AddSetting("ProgramArgument" + position, Arguments.Text);
            _settings.SaveAll();
        }


        /// <summary>
        /// The server executable is expected in the directory of this assembly's code base.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            string pathToExe = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);

            try
            {
                // Interval "Timer" with IntervalTime "0" is the switched-off state written by
                // IntervalConfig. In that case the timed run requested first is followed by a call
                // with DateTime.MinValue. With a value of "15", the run is set for 15 minutes from
                // now, and the event registration is set to None.
                if (_settings.Settings["Interval"].Equals("Timer"))
                {
                    Notify.RunAppAtEvent(pathToExe + "\\BlueStarterServer.exe", NotificationEvent.None);
                    Notify.RunAppAtTime(pathToExe + "\\BlueStarterServer.exe",
                                        System.DateTime.Now.AddMinutes(
                                            Double.Parse(_settings.Settings["IntervalTime"])));
                    if (_settings.Settings["IntervalTime"].Equals("0"))
                        Notify.RunAppAtTime(pathToExe + "\\BlueStarterServer.exe", System.DateTime.MinValue);
                }
                else
                {
                    // The else branch covers the wake-up mode. The timed run is set and then
                    // followed by the DateTime.MinValue call. The event registration is set to
                    // None first and to Wakeup last, so the Wakeup request is the last one sent.
                    Notify.RunAppAtTime(pathToExe + "\\BlueStarterServer.exe",
                                        System.DateTime.Now.AddMinutes(Double.Parse(_settings.Settings["IntervalTime"])));
                    Notify.RunAppAtTime(pathToExe + "\\BlueStarterServer.exe", System.DateTime.MinValue);
                    Notify.RunAppAtEvent(pathToExe + "\\BlueStarterServer.exe", NotificationEvent.None);
                    Notify.RunAppAtEvent(pathToExe + "\\BlueStarterServer.exe", NotificationEvent.Wakeup);
                }
            }
            catch (KeyNotFoundException)
            {
            }
            // Reached even when a key is missing, in which case no scheduling call after the
            // failing lookup runs.
            Close();
        }

        private void About_Click(object sender, EventArgs e)
        {
            ConfigPanel.Hide();
            AboutPanel.Show();
            AboutMenu.Checked = true;
            MainMenu.Checked = false;
            
        }
        /// <summary>
        /// Opens the interval form without blocking, and brings the configuration panel forward
        /// behind it. The new form writes into the same static _settings that Exit_Click reads.
        /// </summary>
        private void IntervalConfigMenu_Click(object sender, EventArgs e)
        {
            IntervalConfig intervalConfigForm = new IntervalConfig();

            ConfigPanel.Show();
            AboutPanel.Hide();
            AboutMenu.Checked = false;
            intervalConfigForm.Show();
        }

        /// <summary>
        /// Switches back to the configuration panel and moves the menu check mark from About to
        /// Main menu.
        /// </summary>
        private void MainMenu_Click(object sender, EventArgs e)
        {
            ConfigPanel.Show();
            AboutPanel.Hide();
            AboutMenu.Checked = false;
            MainMenu.Checked = true;
        }

        /// <summary>
        /// Shared by Applications and Arguments, so the keyboard follows focus in either box.
        /// </summary>
        private void Applications_GotFocus(object sender, EventArgs e)
        {
            InputPanel.Enabled = true;
        }

        private void Applications_LostFocus(object sender, EventArgs e)
        {
            InputPanel.Enabled = false;
        }

        /// <summary>
        /// Loads the chosen slot's stored values into the controls, but only when the slot has an
        /// address. Setting the list selection or the text boxes raises their change handlers,
        /// which can enable Save again. Any missing key ends the load at that point, and fields
        /// already set keep their new values.
        /// </summary>
        private void StorePos_SelectedItemChanged(object sender, EventArgs e)
        {
            try
            {
                int position = StorePos.SelectedIndex + 1;

                string key = "DeviceAdddres" + position;
                if (_settings.Settings[key] != String.Empty)
                {
                    key = "DeviceName" + position;
                    if (_settings.Settings[key] != String.Empty)
                    {
                        int index = 0;

                        // Finds the position of the first list item equal to the stored name. For
                        // example, with the items A and B and the stored name B, index ends at 1.
                        foreach (object dev in Devices.Items)
                        {
                            if (dev.Equals(_settings.Settings[key]))
                                break;
                            index++;
                        }
                        // When no item matches, index equals Count and the selection is left
                        // unchanged. The count check also covers an empty list, as when no device
                        // was discovered.
                        if (Devices.Items.Count != 0 && index != Devices.Items.Count)
                            Devices.SelectedIndex = index;
                    }
                    key = "Program" + position;
                    if (_settings.Settings[key] != String.Empty)
                    {
                        Applications.Text = _settings.Settings[key];
                    }

                    key = "ProgramArgument" + position;
                    if (_settings.Settings[key] != String.Empty)
                    {
                        Arguments.Text = _settings.Settings[key];
                    }
                }
            }
            catch (KeyNotFoundException)
            {
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainMenu = new System.Windows.Forms.MenuItem();
            this.IntervalConfigMenu = new System.Windows.Forms.MenuItem();
            this.AboutMenu = new System.Windows.Forms.MenuItem();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.Exit = new System.Windows.Forms.MenuItem();
            this.Test = new System.Windows.Forms.Button();
            this.Devices = new System.Windows.Forms.ComboBox();
            this.Applications = new System.Windows.Forms.TextBox();
            this.ConfigPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.StorePos = new System.Windows.Forms.DomainUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.TestProgress = new System.Windows.Forms.Label();
            this.Arguments = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Save = new System.Windows.Forms.Button();
            this.AboutPanel = new System.Windows.Forms.Panel();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.SwVersion = new System.Windows.Forms.Label();
            this.AboutText = new System.Windows.Forms.Label();
            this.InputPanel = new Microsoft.WindowsCE.Forms.InputPanel();

            System.Windows.Forms.MenuItem MenuLine;
            MenuLine = new System.Windows.Forms.MenuItem();
            MenuLine.MenuItems.Add(this.MainMenu);
            MenuLine.MenuItems.Add(this.IntervalConfigMenu);
            MenuLine.MenuItems.Add(this.AboutMenu);
            MenuLine.Text = "Menu";

            this.ConfigPanel.SuspendLayout();
            this.AboutPanel.SuspendLayout();

            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Checked = true;
            this.MainMenu.Text = "Main menu";
            this.MainMenu.Click += new System.EventHandler(this.MainMenu_Click);

            // 
            // IntervalConfigMenu
            // 
            this.IntervalConfigMenu.Text = "Search config";
            this.IntervalConfigMenu.Click += new System.EventHandler(this.IntervalConfigMenu_Click);

            // 
            // AboutMenu
            // 
            this.AboutMenu.Text = "About";
            this.AboutMenu.Click += new System.EventHandler(this.About_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.Exit);
            this.mainMenu1.MenuItems.Add(MenuLine);
            // 
            // Exit
            // 
            this.Exit.Text = "Exit";
            this.Exit.Click += new System.EventHandler(this.Exit_Click);

            //
            // Test
            //
            this.Test.Location = new System.Drawing.Point(27, 148);
            this.Test.Name = "Test";
            this.Test.Size = new System.Drawing.Size(72, 46);
            this.Test.TabIndex = 4;
            this.Test.Text = "Test";
            this.Test.Enabled = false;
            this.Test.Click += new System.EventHandler(this.Test_Click);
            // 
            // Devices
            // 
            this.Devices.Location = new System.Drawing.Point(3, 30);
            this.Devices.Name = "Devices";
            this.Devices.Size = new System.Drawing.Size(160, 22);
            this.Devices.TabIndex = 1;
            this.Devices.SelectedIndexChanged += new System.EventHandler(this.Devices_SelectedIndexChanged);

            // 
            // Applications
            // 
            this.Applications.Location = new System.Drawing.Point(3, 74);
            this.Applications.Name = "Applications";
            this.Applications.Size = new System.Drawing.Size(231, 21);
            this.Applications.TabIndex = 2;
            this.Applications.TextChanged += new System.EventHandler(this.Applications_TextChanged);
            this.Applications.GotFocus += new System.EventHandler(this.Applications_GotFocus);
            this.Applications.LostFocus += new System.EventHandler(this.Applications_LostFocus);
            // 
            // ConfigPanel
            // 
            this.ConfigPanel.Controls.Add(label4);
            this.ConfigPanel.Controls.Add(StorePos);
            this.ConfigPanel.Controls.Add(this.label3);
            this.ConfigPanel.Controls.Add(this.TestProgress);
            this.ConfigPanel.Controls.Add(this.Arguments);
            this.ConfigPanel.Controls.Add(this.Test);
            this.ConfigPanel.Controls.Add(this.label2);
            this.ConfigPanel.Controls.Add(this.label1);
            this.ConfigPanel.Controls.Add(this.Devices);
            this.ConfigPanel.Controls.Add(this.Applications);
            this.ConfigPanel.Controls.Add(this.Save);


            this.ConfigPanel.Location = new System.Drawing.Point(0, 19);
            this.ConfigPanel.Name = "ConfigPanel";
            this.ConfigPanel.Size = new System.Drawing.Size(240, 246);
            this.ConfigPanel.Tag = "";

            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(175, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 16);
            this.label4.Text = "Config Nr:";

            // 
            // StorePos
            // 
            this.StorePos.Location = new System.Drawing.Point(176, 30);
            this.StorePos.Name = "StorePos";
            this.StorePos.Size = new System.Drawing.Size(58, 22);
            this.StorePos.TabIndex = 7;
            this.StorePos.Text = "1";
            this.StorePos.SelectedItemChanged += new System.EventHandler(this.StorePos_SelectedItemChanged);

            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(177, 16);
            this.label3.Text = "Application arguments:";

            // 
            // TestProgress
            // 
            this.TestProgress.Location = new System.Drawing.Point(0, 197);
            this.TestProgress.Name = "TestProgress";
            this.TestProgress.Size = new System.Drawing.Size(234, 49);
            // 
            // Arguments
            // 
            this.Arguments.Location = new System.Drawing.Point(3, 121);
            this.Arguments.Name = "Arguments";
            this.Arguments.Size = new System.Drawing.Size(231, 21);
            this.Arguments.TabIndex = 4;
            this.Arguments.TextChanged += new System.EventHandler(this.Applications_TextChanged);
            this.Arguments.GotFocus += new System.EventHandler(this.Applications_GotFocus);
            this.Arguments.LostFocus += new System.EventHandler(this.Applications_LostFocus);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(1, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(239, 16);
            this.label2.Text = "Run this app at discovery (\\\\path\\\\exe):";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 16);
            this.label1.Text = "Search for Bluetooth device:";
            // 
            // Save
            // 
            this.Save.Location = new System.Drawing.Point(129, 148);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(72, 46);
            this.Save.TabIndex = 3;
            this.Save.Text = "Save";
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // AboutPanel
            // 
            this.AboutPanel.Controls.Add(this.labelCopyright);
            this.AboutPanel.Controls.Add(this.SwVersion);
            this.AboutPanel.Controls.Add(this.AboutText);
            this.AboutPanel.Location = new System.Drawing.Point(13, 3);
            this.AboutPanel.Name = "AboutPanel";
            this.AboutPanel.Size = new System.Drawing.Size(206, 246);
            //
            // labelCopyright
            //
            this.labelCopyright.Location = new System.Drawing.Point(50, 164);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(100, 20);
            this.labelCopyright.Text = "copyright 2011";
            this.labelCopyright.TextAlign = ContentAlignment.TopCenter;
            //
            // SwVersion
            //
            this.SwVersion.Location= new System.Drawing.Point(3, 89);
            this.SwVersion.Name = "SwVersion";
            this.SwVersion.Size = new System.Drawing.Size(200, 22);
            this.SwVersion.TextAlign = ContentAlignment.TopCenter;
            // 
            // AboutText
            // 
            this.AboutText.Location = new System.Drawing.Point(14, 52);
            this.AboutText.Name = "AboutText";
            this.AboutText.Size = new System.Drawing.Size(174, 19);
            this.AboutText.Text = "www.vendor.example";
            this.AboutText.TextAlign = ContentAlignment.TopCenter;
            // 
            // BlueStarter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.ConfigPanel);
            this.Controls.Add(this.AboutPanel);
            this.Menu = this.mainMenu1;
            this.Name = "BlueStarter";
            this.Text = "BlueStarter";

            this.ConfigPanel.ResumeLayout(false);
            this.AboutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        #endregion
    }
}
