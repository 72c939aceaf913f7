/*
 * Hosts the game page in an embedded WebView2 and feeds it input read from a Bluetooth stream. On
 * load it builds the browser with a per-user data folder, maps the local html folder to a virtual
 * HTTPS host, exposes a bridge object to page script and opens index.html. It then sends a start
 * message and begins a background read loop. The loop splits each received chunk into tokens and
 * posts each one to the UI thread, which calls the page's onKeydown function. The loop, the
 * closing handler and stopBluetooth share the stop flag, the task and the stream.
 */
using InTheHand.Net.Sockets;
using Microsoft.Web.WebView2.Core;
using scissorsPractice.Properties;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Web;

namespace scissorsPractice {
    public partial class SceneGame : Form {
        /// <summary>
        /// Background read loop started in SceneGame_Load; the closing handler and stopBluetooth
        /// wait up to 2000 ms for it.
        /// </summary>
        private Task bluetoothThread;
        /// <summary>
        /// Set by the closing handler and stopBluetooth; the read loop checks it before each read.
        /// </summary>
        private bool bluetoothStop = false;
        /// <summary>
        /// Assigned by writePeerStream from the Bluetooth client, so it is null until that method
        /// has run.
        /// </summary>
        private Stream peerStream;
        public Microsoft.Web.WebView2.WinForms.WebView2 browser;
        private const string VIRTUAL_HOST = "myapp.internal";

        public SceneGame() {
            InitializeComponent();
        }
        private async void SceneGame_Load(object sender, EventArgs e) {
            this.Icon = scissorsPractice.Properties.Resources.icon;
            if (Common.debugMode) {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = Common.debugWindowsPosition;
            }
            this.Text = Common.productNameVersion;
            string? namespaceName = this.GetType().Namespace;
            // Resolves to the roaming AppData folder, then the namespace (or "training" if there
            // is none), then WebView2Data; it is created first so the environment has a folder for
            // its profile.
            string userDataFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                namespaceName ?? "training",
                "WebView2Data"
            );
            Directory.CreateDirectory(userDataFolder);
            try {
                var envOptions = new CoreWebView2EnvironmentOptions(null, null, null, false, null);
                var webViewEnvironment = await CoreWebView2Environment.CreateAsync(null, userDataFolder, envOptions);
                browser = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };
                webCrehab.Controls.Add(browser);
                // CoreWebView2 is null until this completes, so every settings, mapping and event
                // call below must follow it.
                await browser.EnsureCoreWebView2Async(webViewEnvironment);
                browser.CoreWebView2.Settings.IsStatusBarEnabled = true;
                browser.CoreWebView2.Settings.IsZoomControlEnabled = true;
                browser.CoreWebView2.Settings.AreDefaultContextMenusEnabled = true;
                browser.CoreWebView2.Settings.AreDevToolsEnabled = true;
                // The page files are copied beside the executable, whatever the working directory.
                string assetFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html");
                browser.CoreWebView2.SetVirtualHostNameToFolderMapping(
                    VIRTUAL_HOST,
                    assetFolder,
                    CoreWebView2HostResourceAccessKind.Allow
                );
                // Requests for a new window are cancelled. A link to this game's own pages opens in
                // this view instead; any other site is not opened, as it would reach the host object.
                browser.CoreWebView2.NewWindowRequested += (s, args) => {
                    args.Handled = true;
                    if (!string.IsNullOrEmpty(args.Uri) && args.Uri.StartsWith($"https://{VIRTUAL_HOST}/", StringComparison.OrdinalIgnoreCase)) {
                        browser.CoreWebView2.Navigate(args.Uri);
                    }
                };
                SceneBridge bridge = new SceneBridge(this);
                // Added before navigation so index.html can reach the bridge on first load, as
                // chrome.webview.hostObjects.native.
                browser.CoreWebView2.AddHostObjectToScript("native", bridge);
                browser.CoreWebView2.Navigate($"https://{VIRTUAL_HOST}/index.html");
            }
            catch (Exception ex) {
                // After this message the Bluetooth part still runs with browser possibly unset or
                // not started; the UI callback below checks for that.
                MessageBox.Show(string.Format(LocalManager.GetString("WebView2InitializationFailed"), ex.Message), LocalManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #region Bluetooth
            // Also assigns peerStream, which the next line needs.
            writePeerStream("1");
            peerStream.ReadTimeout = 20000;
            // Counts zero-length reads and failed reads over the whole session; it is never reset,
            // so the loop ends after 20 in total.
            int toleranceError = 0;
            bluetoothStop = false;
            bluetoothThread = Task.Run(async () => {
                var buffer = new byte[1024];
                while (!bluetoothStop) {
                    try {
                        int readCount = await peerStream.ReadAsync(buffer, 0, buffer.Length);
                        if (readCount == 0) {
                            toleranceError++;
                        }
                        // Nulls, CR and LF are removed anywhere in the chunk, not only at its
                        // ends.
                        var receiveValue = Encoding.UTF8.GetString(buffer, 0, readCount).Trim().Replace("\0", "").Replace("\r", "").Replace("\n", "").Trim();
                        // Tokens are ":A", any single letter of L, C, U, D, R, Z or K, a run of
                        // other characters without those letters or a colon, or a lone leftover
                        // character; for example "12:AL" gives "12", ":A", "L", and "U:" gives
                        // "U", ":".
                        string[] arrayStr = Regex.Matches(receiveValue, ":A|[LCUDRZK]|[^:LCUDRZK]+|.").Cast<Match>().Select(m => m.Value).ToArray();
                        for (int i = 0; i < arrayStr.Length; i++) {
                            // Copied per iteration so each queued callback sends its own token.
                            string capturedVal = arrayStr[i];
                            // WebView2 must be used from the UI thread, so each token is queued
                            // there; the check skips it once the browser is gone or never started.
                            this.BeginInvoke((MethodInvoker)(() => {
                                if (browser != null && !browser.IsDisposed && browser.CoreWebView2 != null) {
                                    // JSON serialization turns the token into a quoted JavaScript
                                    // string, so ":A" becomes onKeydown({ cSharpSVal:":A"}).
                                    browser.CoreWebView2.ExecuteScriptAsync($"if(typeof onKeydown === 'function') {{ onKeydown({{ cSharpSVal:{JsonSerializer.Serialize(capturedVal)}}}); }} else {{ console.log('onKeydown function not found'); }}");
                                }
                            }));
                        }
                    }
                    catch (ObjectDisposedException) { toleranceError++; }
                    catch (OperationCanceledException) { }
                    catch (IOException) { toleranceError++; }
                    catch (Exception) { toleranceError++; }
                    // The loop keeps reading only while fewer than 20 errors have been counted and
                    // the client still reports a connection; otherwise it stops and closes the
                    // stream.
                    if (toleranceError < 20) {
                        if (Bluetooth.client.Connected) continue;
                    }
                    stopBluetooth();
                    break;
                }
            });
            #endregion Bluetooth
        }
        /// <summary>
        /// JavaScript 用
        /// </summary>
        /// <returns></returns>
        public string getCommonObject() {
            // The anonymous type's member names become the JSON keys; language is the enum name,
            // such as ZH_TW.
            var data = new { Common.version, Common.productName, Common.productNameEN, Common.productNameCN, Common.productNameTW, language = Common.currentLanguage.ToString(), Common.productId, Common.userId, Common.cardName, Common.token, Common.productNameVersion };
            var options = new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping // 防止中文被編碼
            };
            return JsonSerializer.Serialize(data, options);
        }
        /// <summary>
        /// The form is hidden, not closed: closing is cancelled after the reader is stopped, the
        /// stream closed and the browser disposed.
        /// </summary>
        private void SceneGame_FormClosing(object sender, FormClosingEventArgs e) {
            bluetoothStop = true;
            bluetoothThread.Wait(2000);
            peerStream.Close();
            Thread.Sleep(100);
            if (browser != null) {
                browser.Dispose();
            }
            e.Cancel = true;
            this.Visible = false;
        }
        /// <summary>
        /// Sends the same UTF-8 message twice, 100 ms apart, getting the client's stream each time;
        /// the caller is blocked for that pause.
        /// </summary>
        private void writePeerStream(string msg) {
            var writeValue = Encoding.UTF8.GetBytes(msg);
            peerStream = Bluetooth.client.GetStream();
            peerStream.Write(writeValue, 0, writeValue.Length);
            Thread.Sleep(100);
            writeValue = Encoding.UTF8.GetBytes(msg);
            peerStream = Bluetooth.client.GetStream();
            peerStream.Write(writeValue, 0, writeValue.Length);
        }
        /// <summary>
        /// Stops the reader and closes the stream.
        /// </summary>
        private void stopBluetooth() {
            // Same stop sequence as the closing handler, without disposing the browser or hiding
            // the form.
            bluetoothStop = true;
            bluetoothThread.Wait(2000);
            Thread.Sleep(100);
            peerStream.Close();
        }
    }
}
