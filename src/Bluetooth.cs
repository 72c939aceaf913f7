/*
 * Discovers nearby devices whose name contains "HC-06", saves a paired one's address in
 * application settings, and opens a serial-port link to it. btnReset_Click fills lvDevices and
 * stores each device object in its row's Tag, which btnSelect_Click reads back to save
 * deviceAddress and deviceAddressDisplay. btnConnect_Click parses that saved address and tries up
 * to connectAttempts links. On success it sets allReady and closes, leaving the link in the static
 * client; on failure failureKey picks the message from the last exception. showState refreshes the
 * three value labels from client and the settings after load, select and a failed connect.
 */
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using scissorsPractice.Properties;
using System.Net.Sockets;

namespace scissorsPractice
{
    /// <summary>
    /// Finds, selects and connects the HC-06 serial device. The link stays open in client after the
    /// dialog closes, for the game screen.
    /// </summary>
    public partial class Bluetooth : Form
    {
        /// <summary>
        /// Static, so the link outlives this form and is seen again by the next Bluetooth dialog;
        /// each connect attempt disposes the previous value before replacing it.
        /// </summary>
        public static BluetoothClient client;
        /// <summary>
        /// Set only by a successful attempt, just before Close; closing the dialog any other way
        /// leaves it false.
        /// </summary>
        public bool allReady = false;
        /// <summary>
        /// Used both as the loop bound and as a format argument in the status and error texts, so
        /// changing it changes both.
        /// </summary>
        private const int connectAttempts = 3;

        public Bluetooth()
        {
            InitializeComponent();
        }

        private void Bluetooth_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.icon;
            // StartPosition must become Manual, or the designer's CenterParent would override the
            // Location set here.
            if (Common.debugMode)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = Common.debugWindowsPosition;
            }
            // The designer captions are Chinese; every caption is overwritten here for the current
            // language.
            this.Text = LocalManager.GetString("BluetoothSetting");
            grbConnection.Text = LocalManager.GetString("BluetoothConnection");
            grbSetting.Text = LocalManager.GetString("BluetoothSetting");
            labStatus.Text = LocalManager.GetString("Status");
            labSetting.Text = LocalManager.GetString("Setting");
            labSelectedAddress.Text = LocalManager.GetString("SelectedBluetoothAddress");
            btnConnect.Text = LocalManager.GetString("Connect");
            btnReset.Text = LocalManager.GetString("Reset");
            btnSelect.Text = LocalManager.GetString("Select");
            colDeviceName.Text = LocalManager.GetString("DeviceName");
            colAddress.Text = LocalManager.GetString("Address");
            colAuthenticated.Text = LocalManager.GetString("WindowsAuthenticated");
            colConnected.Text = LocalManager.GetString("BluetoothConnected");
            colDeviceClass.Text = LocalManager.GetString("DeviceClass");
            colServiceCount.Text = LocalManager.GetString("ServiceCount");
            // Runs last so the value labels show the link and settings as they are when the dialog
            // opens.
            showState();
        }

        private void showState()
        {
            // client is null until the first attempt; since it is static, a link made in an
            // earlier dialog still reads as connected.
            labStatusValue.Text = LocalManager.GetString(client != null && client.Connected ? "BluetoothConnected" : "BluetoothNotConnected");
            // Configured only means a non-empty saved address; it says nothing about whether the
            // address parses or the device is in range.
            labSettingValue.Text = LocalManager.GetString(string.IsNullOrEmpty(Settings.Default.deviceAddress) ? "NotConfigured" : "Configured");
            labSelectedAddressValue.Text = Settings.Default.deviceAddressDisplay;
        }

        /// <summary>
        /// Lists the HC-06 devices in range; discovery runs off the UI thread.
        /// </summary>
        private async void btnReset_Click(object sender, EventArgs e)
        {
            // The handler is async void, so without this a second click during the await would
            // start another discovery, and both would add rows.
            btnReset.Enabled = false;
            lvDevices.Items.Clear();
            // DiscoverDevices blocks, so it runs on the thread pool; the await resumes on the UI
            // thread, where the list is filled. The finder is disposed before the device objects
            // are used.
            var devices = await Task.Run(() =>
            {
                using (var finder = new BluetoothClient())
                {
                    return finder.DiscoverDevices();
                }
            });
            // Case-sensitive substring match: "HC-06 Left" is listed, "hc-06" is not.
            foreach (BluetoothDeviceInfo device in devices.Where(d => d.DeviceName.Contains("HC-06")))
            {
                // The Tag keeps the device object for btnSelect_Click; the cell order matches the
                // designer's six columns.
                lvDevices.Items.Add(new ListViewItem(new[]
                {
                    device.DeviceName,
                    device.DeviceAddress.ToString(),
                    device.Authenticated.ToString(),
                    device.Connected.ToString(),
                    device.ClassOfDevice.ToString(),
                    device.InstalledServices.Count.ToString()
                }) { Tag = device });
            }
            btnReset.Enabled = true;
            if (lvDevices.Items.Count == 0)
            {
                MessageBox.Show(LocalManager.GetString("NoHC06Device"), LocalManager.GetString("Hint"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saves the chosen device as the one to connect. Only a paired device can be chosen.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so index 0 is the only selection; with none, the click does
            // nothing.
            if (lvDevices.SelectedItems.Count == 0) return;
            BluetoothDeviceInfo device = (BluetoothDeviceInfo)lvDevices.SelectedItems[0].Tag;
            // Authenticated is the pairing state captured at discovery, not rechecked now.
            if (!device.Authenticated)
            {
                MessageBox.Show(LocalManager.GetString("HC06NotPaired"), LocalManager.GetString("Hint"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Stored as ToString text, which btnConnect_Click turns back into an address with
            // BluetoothAddress.Parse.
            Settings.Default.deviceAddress = device.DeviceAddress.ToString();
            Settings.Default.deviceAddressDisplay = device.DeviceName + " (" + device.DeviceAddress + ")";
            // Persisting the settings means the next launch shows Configured and can connect
            // without rediscovery.
            Settings.Default.Save();
            showState();
        }

        /// <summary>
        /// Tries the saved device a few times; the first success closes the dialog with allReady set.
        /// </summary>
        private async void btnConnect_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Settings.Default.deviceAddress))
            {
                MessageBox.Show(LocalManager.GetString("HardwareNotConfigured"), LocalManager.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An open link is never replaced; the user only gets a hint.
            if (client != null && client.Connected)
            {
                MessageBox.Show(LocalManager.GetString("AlreadyConnectedNo"), LocalManager.GetString("Hint"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            btnConnect.Enabled = false;
            Exception lastError = null;
            for (int attempt = 1; attempt <= connectAttempts; attempt++)
            {
                // The format receives the attempt number and the total, e.g. 2 and 3 on the second
                // try.
                labStatusValue.Text = string.Format(LocalManager.GetString("Attempting"), attempt, connectAttempts);
                // Drops the client of a failed attempt, or of an earlier dialog, before the field
                // is replaced.
                client?.Dispose();
                // The lambda captures this local rather than the field, so it always uses this
                // attempt's client.
                BluetoothClient attemptClient = client = new BluetoothClient();
                try
                {
                    // Parse runs inside the try, so a malformed saved address fails every attempt
                    // and is handled as an error (mapped to ConnectionFailedUnknown).
                    await Task.Run(() => attemptClient.Connect(BluetoothAddress.Parse(Settings.Default.deviceAddress), BluetoothService.SerialPort));
                    // Set before Close so anything reacting to the close already sees the success.
                    allReady = true;
                    this.Close();
                    return;
                }
                catch (Exception ex)
                {
                    // Only the last failure is kept; earlier ones are discarded.
                    lastError = ex;
                }
            }
            // After all attempts fail, client still holds the last failed client, so showState
            // reports not connected.
            btnConnect.Enabled = true;
            showState();
            // lastError is set here, since the loop always runs and each iteration that does not
            // return records one. The message format gets the attempt count and the exception
            // text.
            MessageBox.Show(string.Format(LocalManager.GetString(failureKey(lastError)), connectAttempts, lastError.Message), LocalManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The kind of the last error tells which side of the link failed.
        /// </summary>
        private static string failureKey(Exception error)
        {
            // Any exception that is not a SocketException, such as a FormatException from parsing,
            // gives the unknown-failure key.
            if (error is not SocketException socketError) return "ConnectionFailedUnknown";
            // Socket codes not listed, for example SocketError.NetworkDown, fall through to the
            // generic Bluetooth failure key.
            return socketError.SocketErrorCode switch
            {
                // The device answered but refused: another link holds it.
                SocketError.ConnectionRefused => "HC06Running",
                // The saved device is no longer paired.
                SocketError.AccessDenied => "BluetoothPairingError",
                // The device did not answer: its power, USB or distance.
                SocketError.TimedOut or SocketError.HostDown or SocketError.HostUnreachable => "ConnectionFailedUSB",
                _ => "ConnectionFailedBluetooth"
            };
        }
    }
}
