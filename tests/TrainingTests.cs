/*
 * Drives the program's Bluetooth dialog and game window end to end on the shared UI thread from
 * Ui, with a loopback TCP listener answering wherever the program connects to the device address.
 * Each test writes device lines (address, port, paired state, name) to a temporary file named by
 * the BLUETOOTH_DEVICES variable, and that file decides what discovery lists and where a
 * connection lands. Static state in Settings, Bluetooth.client and Common is reset in the
 * constructor and released in Dispose, so tests in the "ui" collection run one after another
 * without leaking a link or a form. Game tests connect the static client directly and read the
 * browser's first child control text as a log of pages and scripts.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json.Linq;
using scissorsPractice;
using scissorsPractice.Properties;
using Xunit;

namespace scissorsPractice.Tests;

/// <summary>
/// Training: the Bluetooth dialog on listed stand-in devices, the game screen and its bridge. The
/// test's own listener plays the HC-06.
/// </summary>
[Collection("ui")]
public class TrainingTests : IDisposable
{
    private const string Address = "98D331F5A1B2";
    private readonly string devices = Path.GetTempFileName();
    /// <summary>
    /// Port 0 lets the system pick a free port; the constructor starts the listener before Port
    /// reads it.
    /// </summary>
    private readonly TcpListener hc06 = new TcpListener(IPAddress.Loopback, 0);
    private Bluetooth dialog;

    public TrainingTests()
    {
        hc06.Start();
        // Every test overwrites this one temporary file, so the variable points at it before any
        // form opens.
        Environment.SetEnvironmentVariable("BLUETOOTH_DEVICES", devices);
        Settings.Default.deviceAddress = "";
        Settings.Default.deviceAddressDisplay = "";
        // The client is static and outlives forms, so a link left by an earlier test is disposed
        // here; otherwise Connected checks would see it.
        Bluetooth.client?.Dispose();
        Bluetooth.client = null;
        Common.currentLanguage = Language.EN;
    }

    public void Dispose()
    {
        // Forms belong to the UI thread, so disposal goes through Ui.Run; dialog stays null in
        // tests that never open it.
        Ui.Run(() => dialog?.Dispose());
        Bluetooth.client?.Dispose();
        hc06.Stop();
        File.Delete(devices);
    }

    private int Port => ((IPEndPoint)hc06.LocalEndpoint).Port;

    private void List(params string[] lines) => File.WriteAllLines(devices, lines);

    private void OpenDialog()
    {
        dialog = Ui.Run(() =>
        {
            var form = new Bluetooth();
            form.Show();
            return form;
        });
    }

    /// <summary>
    /// Post rather than Run, because a click that shows a modal message box would block Invoke
    /// until the box closed; CloseMessageBox closes it afterwards.
    /// </summary>
    private void Click(string button) => Ui.Post(() => Ui.Find<Button>(dialog, button).PerformClick());

    private string Text(string name) => Ui.Run(() => Ui.Find<Control>(dialog, name).Text);

    private TcpClient AcceptDevice()
    {
        // Ten seconds for the program to reach the listener; a timeout fails the test with the
        // message below instead of hanging.
        Task<TcpClient> accept = hc06.AcceptTcpClientAsync();
        Assert.True(accept.Wait(10000), "The program never linked to the device.");
        return accept.Result;
    }

    [Fact]
    public void DialogFindsSelectsAndConnectsTheHC06()
    {
        // Three lines: a paired and an unpaired entry with the name the dialog looks for, and a
        // headset. Discovery keeps the first two, so the list shows two rows and drops the
        // headset.
        List($"{Address} {Port} paired HC-06", "98D331F5C3D4 1 unpaired HC-06", "001A7DDA7113 2 paired Headset");
        OpenDialog();
        Assert.Equal("Not Configured", Text("labSettingValue"));
        Assert.Equal("Not Connected", Text("labStatusValue"));

        Click("btnReset");
        Ui.WaitFor(() => Ui.Find<ListView>(dialog, "lvDevices").Items.Count == 2);
        string[] first = Ui.Run(() => Ui.Find<ListView>(dialog, "lvDevices").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
        // Only the name and address come from the listed line; the remaining four cells are what
        // the dialog fills in for that paired entry.
        Assert.Equal(new[] { "HC-06", Address, "True", "False", "1F00", "1" }, first);

        Ui.Run(() => Ui.Find<ListView>(dialog, "lvDevices").Items[0].Selected = true);
        Click("btnSelect");
        // Selecting a paired entry stores its bare address in settings and displays it as the name
        // followed by the address in parentheses.
        Ui.WaitFor(() => Ui.Find<Label>(dialog, "labSettingValue").Text == "Already Configured");
        Assert.Equal(Address, Settings.Default.deviceAddress);
        Assert.Equal("HC-06 (98D331F5A1B2)", Text("labSelectedAddressValue"));

        Click("btnConnect");
        using TcpClient device = AcceptDevice();
        // A successful connect closes the dialog itself, so its disposal is the signal; allReady
        // and the static client's link are checked after it.
        Ui.WaitFor(() => dialog.IsDisposed);
        Assert.True(dialog.allReady);
        Assert.True(Bluetooth.client.Connected);

        // Opening the dialog again shows the kept link, and a second connect only gives a hint.
        OpenDialog();
        Assert.Equal("Connected", Text("labStatusValue"));
        Click("btnConnect");
        Assert.Equal(("Hint", "Already connected, no need to connect again."), Ui.CloseMessageBox());
    }

    [Fact]
    public void DiscoveryWithoutAnHC06GivesAHint()
    {
        List("001A7DDA7113 2 paired Headset");
        OpenDialog();
        Click("btnReset");
        // With no entry of the wanted name listed, discovery ends in a hint carrying the localized
        // NoHC06Device text.
        Assert.Equal(("Hint", LocalManager.GetString("NoHC06Device")), Ui.CloseMessageBox());
    }

    [Fact]
    public void AnUnpairedHC06CannotBeSelected()
    {
        List("98D331F5C3D4 1 unpaired HC-06");
        OpenDialog();
        Click("btnReset");
        Ui.WaitFor(() => Ui.Find<ListView>(dialog, "lvDevices").Items.Count == 1);
        Ui.Run(() => Ui.Find<ListView>(dialog, "lvDevices").Items[0].Selected = true);
        Click("btnSelect");
        Assert.Equal(("Hint", LocalManager.GetString("HC06NotPaired")), Ui.CloseMessageBox());
        // Refusing the unpaired entry leaves the address empty, as the constructor set it.
        Assert.Equal("", Settings.Default.deviceAddress);
    }

    [Fact]
    public void ConnectWithNothingConfiguredGivesAWarning()
    {
        OpenDialog();
        Click("btnConnect");
        Assert.Equal(("Warning", "Hardware connection settings not configured"), Ui.CloseMessageBox());
        Assert.False(dialog.allReady);
    }

    [Theory]
    [InlineData("silent", "ConnectionFailedUSB")]
    [InlineData("busy", "HC06Running")]
    [InlineData("unpaired", "BluetoothPairingError")]
    [InlineData("no radio", "ConnectionFailedBluetooth")]
    [InlineData("garbled", "ConnectionFailedUnknown")]
    public void ConnectionThatFailsEveryAttemptNamesTheCause(string device, string expected)
    {
        // The port is read first because the silent case stops the listener; the listed line must
        // still name the port it had, which now refuses connections.
        int port = Port;
        if (device == "silent") hc06.Stop();
        List($"{Address} {port} {(device == "unpaired" ? "unpaired" : "paired")} HC-06");
        // Deleting the file right after writing it leaves no device list at all.
        if (device == "no radio") File.Delete(devices);
        // In the garbled case the stored address is a device name, not an address.
        Settings.Default.deviceAddress = device == "garbled" ? "HC-06" : Address;
        // A background loop accepts each connection and closes it at once; it ends when
        // AcceptTcpClient throws after Dispose stops the listener.
        if (device == "busy") Task.Run(() => { while (true) hc06.AcceptTcpClient().Close(); });
        OpenDialog();
        Click("btnConnect");
        var (title, text) = Ui.CloseMessageBox();
        Assert.Equal("Error", title);
        // The message must begin with the localized text formatted with 3 and an empty string;
        // StartsWith allows whatever the program appends after it.
        Assert.StartsWith(string.Format(LocalManager.GetString(expected), 3, ""), text);
        Assert.False(dialog.allReady);
        Assert.Equal("Not Connected", Text("labStatusValue"));
    }

    private (SceneGame game, TcpClient device) OpenGame()
    {
        List($"{Address} {Port} paired HC-06");
        // Connects the static client as the dialog would, so the game finds an open link without
        // the dialog.
        Bluetooth.client = new BluetoothClient();
        Bluetooth.client.Connect(BluetoothAddress.Parse(Address), BluetoothService.SerialPort);
        TcpClient device = AcceptDevice();
        SceneGame game = Ui.Run(() =>
        {
            var form = new SceneGame();
            form.Show();
            return form;
        });
        return (game, device);
    }

    private static string Received(TcpClient device, int count)
    {
        var buffer = new byte[count];
        device.ReceiveTimeout = 10000;
        // Read may return fewer bytes than asked, so the loop runs until count bytes have arrived;
        // the ten-second timeout makes a silent game throw instead of blocking.
        for (int read = 0; read < count;) read += device.GetStream().Read(buffer, read, count - read);
        return Encoding.UTF8.GetString(buffer);
    }

    [Fact]
    public void GameSendsEachDeviceTokenToThePage()
    {
        var (game, device) = OpenGame();
        using (device)
        {
            Assert.Equal("11", Received(device, 2));
            string page = Ui.Run(() => game.browser.Controls[0].Text);
            // The log names html/index.html beside the program's output as the loaded page.
            Assert.Contains("Page: " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", "index.html"), page);

            // Eight bytes: L:A12C plus CR LF. The page must receive the tokens L, :A, 12 and C,
            // one onKeydown call each, in that order.
            device.GetStream().Write(Encoding.UTF8.GetBytes("L:A12C\r\n"), 0, 8);
            string[] expected = { "L", ":A", "12", "C" };
            Ui.WaitFor(() => game.browser.Controls[0].Text.Split('\n').Count(l => l.Contains("onKeydown({ cSharpSVal:")) == 4);
            // Each Script line carries its token between the first pair of double quotes, which
            // Split('"')[1] extracts.
            string[] sent = Ui.Run(() => game.browser.Controls[0].Text).Split('\n')
                .Where(l => l.StartsWith("Script: ")).Select(l => l.Split('"')[1]).ToArray();
            Assert.Equal(expected, sent);

            Ui.Run(() => game.Close());
            // Closing hides the game rather than disposing it, and the game ends its side of the
            // link: Read returning 0 means the peer closed the connection.
            Assert.False(Ui.Run(() => game.Visible));
            Assert.False(game.IsDisposed);
            Assert.Equal(0, device.GetStream().Read(new byte[1], 0, 1));
        }
    }

    /// <summary>The page asks for a new window, as a link with target="_blank" does.</summary>
    private static bool RequestNewWindow(SceneGame game, string uri)
    {
        CoreWebView2 core = game.browser.CoreWebView2;
        var request = new CoreWebView2NewWindowRequestedEventArgs();
        // The Uri is set through reflection, and the handlers subscribed to NewWindowRequested are
        // read from the private field behind the event and invoked directly, so the game's handler
        // runs as for a real request. The field is null unless the game has subscribed.
        typeof(CoreWebView2NewWindowRequestedEventArgs).GetProperty("Uri").SetValue(request, uri);
        var handlers = (EventHandler<CoreWebView2NewWindowRequestedEventArgs>)typeof(CoreWebView2).GetField("NewWindowRequested", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(core);
        handlers(core, request);
        return request.Handled;
    }

    [Fact]
    public void NewWindowOpensOnlyTheGamesOwnPagesInTheView()
    {
        var (game, device) = OpenGame();
        using (device)
        {
            // Consumes the game's first two bytes before the requests are made.
            Received(device, 2);
            // Both requests, to an outside address and to the game's own host, come back handled,
            // so neither opens a separate window.
            Assert.True(Ui.Run(() => RequestNewWindow(game, "https://example.com/")));
            Assert.True(Ui.Run(() => RequestNewWindow(game, "https://myapp.internal/index.html")));
            string page = "Page: " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", "index.html");
            // The log ends with exactly two Page lines, both the local index.html: the initial
            // load and one navigation from the two requests. Trim drops any trailing carriage
            // return.
            Assert.Equal(new[] { page, page }, Ui.Run(() => game.browser.Controls[0].Text).Split('\n').Where(l => l.StartsWith("Page")).Select(l => l.Trim()));
            Ui.Run(() => game.Close());
        }
    }

    [Fact]
    public void LostLinkEndsReading()
    {
        var (game, device) = OpenGame();
        Received(device, 2);
        device.Close();
        // The game's reading task sits in a private field; closing the far end must let it finish
        // within ten seconds.
        var reader = (Task)typeof(SceneGame).GetField("bluetoothThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        Assert.True(reader.Wait(10000));
        Ui.Run(() => game.Close());
    }

    [Fact]
    public void BridgeHandsThePageTheCommonObject()
    {
        Common.currentLanguage = Language.ZH_TW;
        Common.productNameTW = "剪刀練習";
        Common.userId = "M0002";
        Common.cardName = "李小花";
        Common.token = "t0k3n";
        string json = Ui.Run(() => new SceneBridge(new SceneGame()).getCommonObject());
        // The language is restored right away, before any assertion can fail, so later code sees
        // English again.
        Common.currentLanguage = Language.EN;

        // Checking the raw text shows the product name is written as characters, not as escaped
        // code points.
        Assert.Contains("剪刀練習", json);
        JObject common = JObject.Parse(json);
        Assert.Equal("ZH_TW", (string)common["language"]);
        // productId and version are not set by this test; they come from the program.
        Assert.Equal(1, (int)common["productId"]);
        Assert.Equal("1.0.0", (string)common["version"]);
        Assert.Equal("M0002", (string)common["userId"]);
        Assert.Equal("李小花", (string)common["cardName"]);
        Assert.Equal("t0k3n", (string)common["token"]);
        // Exactly these eleven properties, in this order.
        Assert.Equal(new[] { "version", "productName", "productNameEN", "productNameCN", "productNameTW", "language", "productId", "userId", "cardName", "token", "productNameVersion" },
            common.Properties().Select(p => p.Name));
    }
}
