// Stand-in for the InTheHand.Net.Bluetooth package, which drives Windows' Bluetooth stack: these
// machines have neither a radio nor an HC-06. Same namespaces, names and signatures as the members
// that the program calls.
// The devices in range are the ones listed in the file named by BLUETOOTH_DEVICES, one a line:
//   <address> <port> paired|unpaired <name>
// A link to a device is a TCP connection to its port on this machine, where the HC-06 stand-in
// (hc06.py) listens. No such file: the machine has no Bluetooth radio.
using System.Globalization;
using System.Net.Sockets;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    public sealed class BluetoothAddress
    {
        private readonly ulong _value;

        public BluetoothAddress(ulong address)
        {
            _value = address;
        }

        // Takes "98D331F5A1B2" as well as "98:D3:31:F5:A1:B2".
        public static BluetoothAddress Parse(string bluetoothString)
        {
            return new BluetoothAddress(ulong.Parse(bluetoothString.Replace(":", "").Replace("-", ""), NumberStyles.HexNumber));
        }

        public override string ToString() => _value.ToString("X12");

        public override bool Equals(object obj) => obj is BluetoothAddress other && other._value == _value;

        public override int GetHashCode() => _value.GetHashCode();
    }
}

namespace InTheHand.Net.Bluetooth
{
    public class BluetoothService
    {
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }

    public sealed class ClassOfDevice
    {
        private readonly uint _value;

        public ClassOfDevice(uint value)
        {
            _value = value;
        }

        public override string ToString() => _value.ToString("X");
    }
}

namespace InTheHand.Net.Sockets
{
    public sealed class BluetoothDeviceInfo
    {
        // HC-06 modules report "uncategorized" and offer the serial port service alone.
        private const uint Uncategorized = 0x1F00;

        internal readonly int Port;

        internal BluetoothDeviceInfo(string line)
        {
            string[] fields = line.Split((char[])null, 4, StringSplitOptions.RemoveEmptyEntries);
            DeviceAddress = BluetoothAddress.Parse(fields[0]);
            Port = int.Parse(fields[1]);
            Authenticated = fields[2] == "paired";
            DeviceName = fields[3];
        }

        public BluetoothAddress DeviceAddress { get; }

        public string DeviceName { get; }

        public bool Authenticated { get; }

        public bool Connected => BluetoothClient.IsLinked(DeviceAddress);

        public ClassOfDevice ClassOfDevice { get; } = new ClassOfDevice(Uncategorized);

        public IReadOnlyCollection<Guid> InstalledServices { get; } = new[] { BluetoothService.SerialPort };
    }

    public class BluetoothClient : IDisposable
    {
        private static readonly List<BluetoothClient> links = new List<BluetoothClient>();
        private TcpClient _tcp;
        private NetworkStream _stream;
        private BluetoothAddress _address;

        public bool Connected => _tcp != null && _tcp.Connected;

        public IReadOnlyCollection<BluetoothDeviceInfo> DiscoverDevices() => ListedDevices() ?? new List<BluetoothDeviceInfo>();

        public void Connect(BluetoothAddress address, Guid service)
        {
            List<BluetoothDeviceInfo> inRange = ListedDevices() ?? throw new SocketException((int)SocketError.NetworkDown);
            // A device that is not in range, or does not answer, times out as over the air.
            BluetoothDeviceInfo device = inRange.FirstOrDefault(d => d.DeviceAddress.Equals(address))
                ?? throw new SocketException((int)SocketError.TimedOut);
            if (!device.Authenticated)
                throw new SocketException((int)SocketError.AccessDenied);
            var tcp = new TcpClient();
            try
            {
                tcp.Connect("localhost", device.Port);
            }
            catch (SocketException)
            {
                tcp.Close();
                throw new SocketException((int)SocketError.TimedOut);
            }
            // The HC-06 holds one link: while it has one, it drops any other at once.
            if (tcp.Client.Poll(200000, SelectMode.SelectRead) && tcp.Available == 0)
            {
                tcp.Close();
                throw new SocketException((int)SocketError.ConnectionRefused);
            }
            _tcp = tcp;
            _address = address;
            lock (links) links.Add(this);
        }

        public NetworkStream GetStream()
        {
            if (!Connected)
                throw new InvalidOperationException("The client is not connected.");
            return _stream ??= _tcp.GetStream();
        }

        public void Close() => Dispose();

        public void Dispose()
        {
            lock (links) links.Remove(this);
            _tcp?.Close();
            _tcp = null;
        }

        internal static bool IsLinked(BluetoothAddress address)
        {
            lock (links) return links.Any(c => c.Connected && c._address.Equals(address));
        }

        // The devices in range, or null where the machine has no Bluetooth radio.
        internal static List<BluetoothDeviceInfo> ListedDevices()
        {
            string path = Environment.GetEnvironmentVariable("BLUETOOTH_DEVICES");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            return File.ReadAllLines(path)
                .Where(line => line.Trim().Length > 0 && !line.TrimStart().StartsWith("#"))
                .Select(line => new BluetoothDeviceInfo(line))
                .ToList();
        }
    }
}
