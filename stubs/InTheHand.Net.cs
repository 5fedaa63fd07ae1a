// Stand-in for the Bluetooth library InTheHand.Net, over a stand-in radio: the devices in range
// are the lines of bluetooth-devices.txt in the working directory, each 12 hex digits of address,
// a space and the name. No file means no device in range.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    /// <summary>
    /// A Bluetooth device address.
    /// </summary>
    public class BluetoothAddress
    {
        private readonly long _address;

        public BluetoothAddress(long address)
        {
            _address = address;
        }

        public long ToInt64()
        {
            return _address;
        }
    }
}

namespace InTheHand.Net.Sockets
{
    /// <summary>
    /// Discovers the devices in range of the stand-in radio.
    /// </summary>
    public class BluetoothClient : IDisposable
    {
        /// <summary>
        /// The stand-in radio holds no socket, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns at most maxDevices of the devices in range, in the order of the file.
        /// </summary>
        public BluetoothDeviceInfo[] DiscoverDevices(int maxDevices, bool authenticated, bool remembered, bool unknown, bool discoverableOnly)
        {
            List<BluetoothDeviceInfo> found = new List<BluetoothDeviceInfo>();
            foreach (KeyValuePair<long, string> device in Radio.DevicesInRange())
            {
                if (found.Count >= maxDevices)
                {
                    break;
                }
                found.Add(new BluetoothDeviceInfo(new BluetoothAddress(device.Key), device.Value));
            }
            return found.ToArray();
        }
    }

    /// <summary>
    /// A device known by its address; its name is asked of the radio by Refresh.
    /// </summary>
    public class BluetoothDeviceInfo
    {
        private readonly BluetoothAddress _address;
        private string _name;

        public BluetoothDeviceInfo(BluetoothAddress address)
            : this(address, address.ToInt64().ToString("X12"))
        {
        }

        /// <summary>
        /// A device found by discovery, which already gave its name.
        /// </summary>
        internal BluetoothDeviceInfo(BluetoothAddress address, string name)
        {
            _address = address;
            _name = name;
        }

        public BluetoothAddress DeviceAddress
        {
            get { return _address; }
        }

        public string DeviceName
        {
            get { return _name; }
        }

        /// <summary>
        /// Takes the name that the device answers with, when it is in range.
        /// </summary>
        public void Refresh()
        {
            foreach (KeyValuePair<long, string> device in Radio.DevicesInRange())
            {
                if (device.Key == _address.ToInt64())
                {
                    _name = device.Value;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// The stand-in radio: reads bluetooth-devices.txt in the working directory.
    /// </summary>
    internal static class Radio
    {
        internal static IEnumerable<KeyValuePair<long, string>> DevicesInRange()
        {
            if (!File.Exists("bluetooth-devices.txt"))
            {
                yield break;
            }
            foreach (string line in File.ReadAllLines("bluetooth-devices.txt"))
            {
                string[] parts = line.Trim().Split(new char[] { ' ' }, 2);
                long address;
                if (parts.Length == 2 && parts[0].Length == 12 &&
                    long.TryParse(parts[0], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out address))
                {
                    yield return new KeyValuePair<long, string>(address, parts[1].Trim());
                }
            }
        }
    }
}
