/*
 * Decides whether to run, then looks for one of up to five stored Bluetooth devices and starts the
 * program paired with the first one found. Settings come from an XML ini file of "add" elements
 * whose Name and Value attributes fill a string dictionary in XmlSettingsProvider, and SaveAll
 * writes them back in the same shape. In timer mode the program schedules its own next start.
 * Otherwise it goes on only for the "on" power state reported through the power manager. A missing
 * key or a number that won't parse ends the run quietly through the caught exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using InTheHand.Net.Sockets;
using InTheHand.Net;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Xml;

using OpenNETCF.Win32.Notify;
using OpenNETCF.Diagnostics;
using System.Globalization;

namespace BlueStarter
{
    class Program
    {
        /// <summary>
        /// Bit in the flags that GetSystemPowerState fills in; it is tested below.
        /// </summary>
        private const int POWER_STATE_POWERMANAGER = 0x02000000;

        [DllImport("coredll.dll")]
        public static extern int GetSystemPowerState(StringBuilder buf, int length, ref int flags);
        static void Main(string[] args)
        {
            StringBuilder buf = new StringBuilder(256);
            int flags = 0;
            // Fills buf with the current power state name; both results are used only outside
            // timer mode.
            GetSystemPowerState(buf, buf.Capacity, ref flags);
            // Nonzero only when that bit is set: flags 0x02000001 gives 0x02000000, while flags
            // 0x00000001 gives 0.
            int powerManagerFlag = (flags & POWER_STATE_POWERMANAGER);

            Cursor.Hide();

            // If the file is absent, LoadAll leaves the dictionary empty, so the "Interval" lookup
            // throws KeyNotFoundException, which is caught below, and the run does nothing.
            XmlSettingsProvider xsp = new XmlSettingsProvider("bluestarter.ini");
            xsp.LoadAll();
            try
            {
                if (xsp.Settings["Interval"].Equals("Timer"))
                {
                    String path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                    // Registering with NotificationEvent.None clears event starts for this
                    // executable. The next line then schedules it IntervalTime minutes ahead, so
                    // "10" gives a start ten minutes from now and "ten" throws FormatException.
                    Notify.RunAppAtEvent(path + "\\BlueStarterServer.exe", NotificationEvent.None);
                    Notify.RunAppAtTime(path + "\\BlueStarterServer.exe", DateTime.Now.AddMinutes(double.Parse(xsp.Settings["IntervalTime"])));
                }
                else
                {
                    //EVC++などから実データで呼ばれたときのみ、TimeIntervalでない
                    if (!buf.ToString().Equals("on") || powerManagerFlag == 0)
                    {
                        // A run that is not in timer mode goes on only when the state name is
                        // exactly "on" and the power-manager bit is set.
                        return;
                    }
                }
                // The stored pairings, slots 1 to 5, are looked for in turn, each for at most five
                // seconds. The first whose device answers with its stored name has its program
                // started and ends the run, so a program is started at most once per run.
                for (int position = 1; position <= 5; position++)
                {
                    // A slot saved with no device has no address and is passed over.
                    if (!xsp.Settings.ContainsKey("DeviceAdddres" + position))
                    {
                        continue;
                    }
                    // The address is stored as a decimal integer string. A value that won't parse
                    // throws FormatException, which ends the whole run and not just this slot.
                    BluetoothDeviceInfo deviceInfo = new BluetoothDeviceInfo(
                        new BluetoothAddress(long.Parse(xsp.Settings["DeviceAdddres" + position], NumberStyles.Integer)));
                    DateTime start = DateTime.Now;
                    DateTime end = start.AddSeconds(5);

                    // Polls with no pause until five seconds have passed.
                    while (DateTime.Now < end)
                    {
                        deviceInfo.Refresh();

                        // The name must match exactly, including case. A missing DeviceName key
                        // throws and ends the run.
                        if (deviceInfo.DeviceName.Equals(xsp.Settings["DeviceName" + position]))
                        {
                            Process.Start(xsp.Settings["Program" + position], xsp.Settings["ProgramArgument" + position]);
                            return;
                        }
                    }
                }
            }
            catch (FormatException) { }
            catch (KeyNotFoundException) { }
        }
    }

    /// <summary>
    /// Holds string settings in memory, filled from and written to one XML file.
    /// </summary>
    public class XmlSettingsProvider
    {
        private string _fileName;
        private Dictionary<string, string> _settings = new Dictionary<string, string>();

        public XmlSettingsProvider(string fileName)
        {
            _fileName = fileName;
        }

        public Dictionary<string, string> Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Inserts or overwrites the value in memory only; nothing is written until SaveAll runs.
        /// </summary>
        public void AddSetting(string key, string value)
        {
            if (_settings.ContainsKey(key))
            {
                _settings[key] = value;
            }
            else
            {
                _settings.Add(key, value);
            }
        }

        /// <summary>
        /// Returns false without touching the settings when the file is missing. Otherwise it
        /// merges into the existing entries, and a later duplicate Name overwrites an earlier one.
        /// </summary>
        public bool LoadAll()
        {
            if (!File.Exists(_fileName)) return false;

            bool success = false;
            XmlTextReader xtr = null;
            try
            {
                xtr = new XmlTextReader(_fileName);
                xtr.XmlResolver = null;
                while (xtr.Read())
                {
                    XmlNodeType type = xtr.NodeType;
                    // Only "add" elements that carry a Name attribute are read; all other nodes
                    // are skipped.
                    if (type == XmlNodeType.Element && xtr.Name == "add" && xtr.MoveToAttribute("Name"))
                    {
                        if (!_settings.ContainsKey(xtr.Value))
                        {
                            xtr.MoveToAttribute("Name");
                            String name = xtr.Value;
                            xtr.MoveToAttribute("Value");
                            _settings.Add(name, xtr.Value);
                        }
                        else
                        {
                            xtr.MoveToFirstAttribute();
                            xtr.MoveToAttribute("Name");
                            String name = xtr.Value;
                            xtr.MoveToAttribute("Value");
                            _settings[name] = xtr.Value;
                        }
                    }
                }
                success = true;
            }
            finally
            {
                // The reader is closed even when parsing throws, and the exception then leaves
                // LoadAll.
                if (xtr != null) xtr.Close();
            }
            return success;
        }

        /// <summary>
        /// Replaces the file with one AppSettings root holding an "add" element per entry, the
        /// shape that LoadAll reads back.
        /// </summary>
        public bool SaveAll()
        {
            bool success = false;
            XmlTextWriter xtw = null;
            try
            {
                xtw = new XmlTextWriter(_fileName, Encoding.UTF8);
                xtw.Formatting = Formatting.Indented;
                xtw.WriteStartDocument(true);
                xtw.WriteComment("ini file");
                xtw.WriteStartElement("AppSettings");
                foreach (string key in _settings.Keys)
                {
                    xtw.WriteStartElement("add");
                    xtw.WriteAttributeString("Name", key);
                    xtw.WriteAttributeString("Value", _settings[key]);
                    xtw.WriteEndElement();
                }
                xtw.WriteEndElement();
                xtw.WriteEndDocument();
                xtw.Close();
                success = true;
            }
            finally
            {
                if (xtw != null) xtw.Close();
            }
            return success;
        }
    }
}
