/*
 * Runs the card login screen. On load it picks a UI language from the system culture, fetches the
 * product names from the server, and starts a background thread that polls an RFID reader once per
 * second through the hfrdapi.dll imports. When a card serial is read, the thread posts it to the
 * login endpoint. Success stores the user fields in Common, shows a tick and opens SceneMain
 * modally. Failure shows a cross, beeps and holds the error text for about six seconds, using
 * timKeepMsg and msgHoldSecond. The thread touches controls only through BeginInvoke or Invoke,
 * mostly via setLogInfo, and it stops after FormClosed clears usbThreadEnabled.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using System.Web;
using System.Globalization;
using System.Runtime.InteropServices;

namespace scissorsPractice
{
    public partial class Login : Form
    {
        /// <summary>
        /// The polling thread keeps looping while this is true. Login_FormClosed clears it, and the
        /// loop checks it once per pass, before its one-second sleep.
        /// </summary>
        bool usbThreadEnabled;
        public static string portName = "";
        /// <summary>
        /// Reader handle shared by every native call. It starts at -1, is replaced through the ref
        /// parameter of Sys_Open, and is released by Sys_Close at the start of the next pass.
        /// </summary>
        IntPtr g_hDevice = (IntPtr)(-1);
        Thread usbThread;
        /// <summary>
        /// Enabled only after a failed login. While it runs, each one-second Elapsed raises
        /// msgHoldSecond, and the polling loop uses that count to decide when the error display may
        /// be cleared.
        /// </summary>
        System.Timers.Timer timKeepMsg;

        /// <summary>
        /// Ticks counted since the last failed-login message. It is reset to 0 whenever a failure
        /// is shown and is compared against 5 in the polling loop.
        /// </summary>
        int msgHoldSecond = 0;
        public Login()
        {
            InitializeComponent();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            // Replaces the icon that the designer loaded from the form's resources.
            this.Icon = Properties.Resources.icon;

            // DEBUG 模式：視窗定位到指定位置
            if (Common.debugMode)
            {
                // Manual is required here; otherwise the designer's CenterScreen start position
                // would override the Location set next.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = Common.debugWindowsPosition;
            }

            // 自動偵測系統語言
            string sysLang = CultureInfo.CurrentCulture.Name.ToLower();
            // Defaults to English at combo index 0. The index values follow the item order in
            // cmbLanguage: English, Traditional Chinese, Simplified Chinese.
            Language detectedLang = Language.EN;
            int cmbIndex = 0;
            // Culture names are lowercased first, so "zh-Hant-TW" becomes "zh-hant-tw" and matches
            // here, and "zh-TW" matches exactly.
            if (sysLang.StartsWith("zh-hant") || sysLang == "zh-tw")
            {
                detectedLang = Language.ZH_TW;
                cmbIndex = 1;
            }
            else if (sysLang.StartsWith("zh-hans") || sysLang == "zh-cn")
            {
                detectedLang = Language.ZH_CN;
                cmbIndex = 2;
            }
            else if (sysLang.StartsWith("zh"))
            {
                // Any other Chinese culture, for example "zh-hk" or "zh-sg", falls through to
                // Traditional at index 1.
                detectedLang = Language.ZH_TW;
                cmbIndex = 1;
            }

            Common.currentLanguage = detectedLang;
            // Setting the index raises cmbLanguage_SelectedIndexChanged when it differs from the
            // initial -1. That handler also maps the item name to a language and refreshes the UI
            // before the explicit call below.
            cmbLanguage.SelectedIndex = cmbIndex;
            UpdateUILanguage();
            // Runs on the UI thread, so the form waits here for the HTTP reply or the 10-second
            // timeout. On success it refreshes the texts with the server's product names.
            updateProductInfo();

            // 1000 ms interval. It is created disabled and is switched on only by the failure
            // branch of the polling loop.
            timKeepMsg = new System.Timers.Timer(1000);
            timKeepMsg.Enabled = false;
            timKeepMsg.Elapsed += timKeepMsg_Tick;

            usbThreadEnabled = true;
            // The loop body runs about once per second. Every failure in opening or preparing the
            // reader logs an LO code and continues, so the next pass retries from the start.
            usbThread = new Thread(() =>
            {
                string usbOutput = "";
                while (true)
                {
                    if (!usbThreadEnabled)
                    {
                        break;
                    }
                    // The sleep comes before the work, so the first reader access happens a second
                    // after load and every continue still waits a second.
                    Thread.Sleep(1000);
                    try
                    {
                        string strErrLog = "";
                        string rfid = "";
                        int iRes;
                        bool lightInited = false;

                        // 檢查 RFID 讀卡裝置
                        if (Sys_IsOpen(g_hDevice))
                        {
                            // A handle left open by the previous pass is closed, so each pass
                            // reopens the device. A failed close skips the rest of the pass.
                            iRes = Sys_Close(ref g_hDevice);
                            if (iRes != 0)
                            {
                                setLogInfo("LO65  Sys_Close failed", LocalManager.GetString("ReaderNotReady"), LocalManager.GetString("NotConnected"), "red");
                                continue;
                            }
                        }

                        if (strErrLog == "")
                        {
                            // Every reader call checked here treats 0 as success; any other value
                            // leads to the matching LO error message and a red light.
                            iRes = Sys_Open(ref g_hDevice, 0, 0x0416, 0x8020);
                            if (iRes == 0)
                            {
                                iRes = Sys_SetAntenna(g_hDevice, 0);
                                if (iRes == 0)
                                {
                                    Thread.Sleep(5);

                                    iRes = Sys_InitType(g_hDevice, 0x41);
                                    if (iRes == 0)
                                    {
                                        Thread.Sleep(5);

                                        iRes = Sys_SetAntenna(g_hDevice, 1);
                                        if (!lightInited)
                                        {
                                            lightInited = true;
                                            Sys_SetLight(g_hDevice, 1);
                                        }
                                        if (iRes == 0)
                                        {
                                            byte pRes_mode = 0x52;
                                            ushort pRes_TagType = 0;
                                            byte pRes_bcnt = 4;
                                            byte[] pSnr = new byte[256];
                                            byte pRes_Length = 0xff;
                                            byte pRes_Size = 0;
                                            bool bFound = false;

                                            // Makes up to two attempts. A nonzero result from any
                                            // of the three calls abandons that attempt and starts
                                            // the next, and bFound is set only when request,
                                            // anticollision and select all return 0.
                                            for (int i = 0; i < 2; i++)
                                            {
                                                iRes = TyA_Request(g_hDevice, pRes_mode, ref pRes_TagType);
                                                if (iRes != 0)
                                                    continue;

                                                // pSnr receives the serial bytes and pRes_Length is
                                                // overwritten with their count. That count bounds
                                                // both TyA_Select and the hex loop below.
                                                iRes = TyA_Anticollision(g_hDevice, pRes_bcnt, pSnr, ref pRes_Length);
                                                if (iRes != 0)
                                                    continue;

                                                iRes = TyA_Select(g_hDevice, pSnr, pRes_Length, ref pRes_Size);
                                                if (iRes != 0)
                                                    continue;

                                                bFound = true;
                                                break;
                                            }

                                            // If no card is found, rfid stays empty and the pass
                                            // is handled as idle below.
                                            if (bFound)
                                            {
                                                rfid = string.Empty;
                                                // Each byte becomes two uppercase hex characters,
                                                // high nibble first: the bytes 0x12, 0xAB, 0x34,
                                                // 0xCD give "12AB34CD".
                                                for (int i = 0; i < pRes_Length; i++)
                                                {
                                                    string str = string.Empty;
                                                    try
                                                    {
                                                        char[] HEXCHARS = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
                                                        // For 0xAB, (0xAB >> 4) & 0xF is 0xA, which gives
                                                        // 'A', and 0xAB & 0xF is 0xB, which gives 'B'.
                                                        char[] dstHEXString = { HEXCHARS[(pSnr[i] >> 4) & 0xF], HEXCHARS[pSnr[i] & 0xF] };
                                                        str = new string(dstHEXString);
                                                    }
                                                    catch (Exception)
                                                    {
                                                    }

                                                    rfid += str;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            setLogInfo("LO84 Sys_SetAntenna failed", LocalManager.GetString("ReaderNotReady"), LocalManager.GetString("NotConnected"), "red");
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        setLogInfo("LO87  Sys_InitType failed", LocalManager.GetString("ReaderNotReady"), LocalManager.GetString("NotConnected"), "red");
                                        continue;
                                    }
                                }
                                else
                                {
                                    setLogInfo("LO90  Sys_SetAntenna failed", LocalManager.GetString("ReaderNotReady"), LocalManager.GetString("NotConnected"), "red");
                                    continue;
                                }
                            }
                            else
                            {
                                setLogInfo("LO93  Sys_Open failed", LocalManager.GetString("ReaderNotReady"), LocalManager.GetString("NotConnected"), "red");
                                continue;
                            }
                        }
                        // Idle with no pending error: shows the reader as connected and forgets
                        // the last failed card, so that card beeps again if it is presented next.
                        if (rfid == "" && !timKeepMsg.Enabled)
                        {
                            setLogInfo("", LocalManager.GetString("ReaderConnected"), LocalManager.GetString("AlreadyConnected"), "green");
                            usbOutput = "";
                        }
                        else if (rfid == "" && timKeepMsg.Enabled)
                        {
                            // Idle while an error is held: the message stays until more than five
                            // ticks have passed, about six seconds after the failure. Then the
                            // timer stops and the card image is restored, and the next idle pass
                            // resets the status text.
                            if (msgHoldSecond > 5)
                            {
                                timKeepMsg.Enabled = false;
                                picRfid.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    picRfid.SizeMode = PictureBoxSizeMode.Zoom;
                                    picRfid.Image = Properties.Resources.rfidBg;
                                });
                            }
                        }
                        else
                        {
                            /////////////////////
                            /////uid to server
                            /////////////////////
                            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Common.apiUrl + "ews_app_login_v2/application");
                            // The request body is the form-encoded string built below.
                            httpWebRequest.Method = "POST";
                            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                            httpWebRequest.Timeout = 10000;

                            // ParseQueryString on an empty string returns a collection whose
                            // ToString yields URL-encoded pairs, for example
                            // "method=login&rfid=12AB34CD&productId=...".
                            NameValueCollection nvc = HttpUtility.ParseQueryString(string.Empty);
                            nvc.Add("method", "login");
                            nvc.Add("rfid", rfid);
                            nvc.Add("productId", Common.productId.ToString());
                            nvc.Add("version", Common.version);
                            // Sends the enum name, so the value is EN, ZH_TW or ZH_CN.
                            nvc.Add("lang", Common.currentLanguage.ToString());

                            byte[] buffer = Encoding.UTF8.GetBytes(nvc.ToString());

                            string content = "";
                            // Stays 0 until set. 1 means a true status. 2 means the server replied
                            // with a false or missing status. 3 means an exception in sending,
                            // reading or parsing, including missing keys.
                            int loginStatus = 0;
                            Newtonsoft.Json.Linq.JObject jResult = new Newtonsoft.Json.Linq.JObject();
                            string msgException = "";
                            try
                            {
                                // Write the data to the request stream.
                                using (Stream requestStream = httpWebRequest.GetRequestStream())
                                {
                                    requestStream.Write(buffer, 0, buffer.Length);
                                }

                                using (WebResponse response = httpWebRequest.GetResponse())
                                {
                                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                                    {
                                        content = reader.ReadToEnd();
                                    }
                                }

                                jResult = (Newtonsoft.Json.Linq.JObject)JsonConvert.DeserializeObject(content);

                                // Convert.ToBoolean returns false for a null token, so a reply
                                // without a status key counts as a refused login.
                                if (Convert.ToBoolean(jResult["status"]))
                                {
                                    loginStatus = 1;
                                    // The card's id, name and token are stored in Common before
                                    // SceneMain is opened below.
                                    Common.userId = jResult["fetch_assoc"]["id"].ToString();
                                    Common.cardName = jResult["fetch_assoc"]["name"].ToString();
                                    Common.token = jResult["fetch_assoc"]["token"].ToString();

                                }
                                else
                                    loginStatus = 2;
                            }
                            catch (Exception ex)
                            {
                                loginStatus = 3;
                                msgException = ex.Message;
                            }

                            if (loginStatus != 1)
                            {
                                if (loginStatus == 2)
                                {
                                    // Shows the server's errorMessage. If that key is absent, the
                                    // exception falls to the outer catch and LO230 is shown
                                    // instead. The light stays green because the reader itself is
                                    // working.
                                    setLogInfo("LO227 ", jResult["errorMessage"].ToString(), LocalManager.GetString("AlreadyConnected"), "green");
                                }
                                else if (loginStatus == 3)
                                {
                                    // For a network or parse failure, the card id is appended to
                                    // the localized NetworkError text.
                                    setLogInfo("LO228 " + msgException, LocalManager.GetString("NetworkError") + rfid, LocalManager.GetString("AlreadyConnected"), "green");
                                }
                                picRfid.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    picRfid.Image = Properties.Resources.cross;
                                    picRfid.SizeMode = PictureBoxSizeMode.CenterImage;
                                });
                                ///蜂鳴器 ，Sys_SetBuzzer
                                if (usbOutput != rfid) { Sys_SetBuzzer(g_hDevice, 10); Sys_SetBuzzer(g_hDevice, 5); }
                                // Remembering the failed card means the two buzzer calls above run
                                // only when a different card fails, or after the reader has gone
                                // idle in between.
                                usbOutput = rfid;
                                msgHoldSecond = 0;
                                // Starts the hold period counted by timKeepMsg_Tick. The
                                // 1.5-second pause that follows delays the next read of the same
                                // card.
                                timKeepMsg.Enabled = true;
                                Thread.Sleep(1500);
                            }
                            else if (loginStatus == 1)
                            {
                                picRfid.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    picRfid.Image = Properties.Resources.correct;
                                });
                                ///蜂鳴器 ，Sys_SetBuzzer
                                if (Common.debugMode)
                                    Sys_SetBuzzer(g_hDevice, 3);
                                else
                                    Sys_SetBuzzer(g_hDevice, 5);

                                // Called here on the polling thread, so its Invoke marshals the UI
                                // refresh back to the form.
                                updateProductInfo();

                                usbOutput = "";
                                setLogInfo("", LocalManager.GetString("CloudValidationSuccess"), LocalManager.GetString("AlreadyConnected"), "green");
                                Sys_SetLight(g_hDevice, 2);
                                // Leaves the tick image visible for two seconds before the
                                // background image is restored.
                                Thread.Sleep(2000);
                                picRfid.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    picRfid.SizeMode = PictureBoxSizeMode.Zoom;
                                    picRfid.Image = Properties.Resources.rfidBg;
                                });
                                // Invoke blocks this thread until the delegate returns, and
                                // ShowDialog returns only when SceneMain closes. So the reader is
                                // not polled while SceneMain is open; afterwards this form
                                // reappears and polling resumes.
                                this.Invoke((MethodInvoker)delegate ()
                                {
                                    this.Hide();
                                    new SceneMain().ShowDialog();
                                    this.Show();
                                });

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // setLogInfo relies on BeginInvoke, which throws without a window handle.
                        // Errors are therefore shown only once the handle exists; otherwise they
                        // are dropped and the loop carries on.
                        if (this.IsHandleCreated)
                        {
                            setLogInfo("LO230 ", ex.Message, "", "red");
                        }
                    }
                }
            })
            { IsBackground = true };
            // IsBackground lets the process exit even while the loop is still sleeping.
            usbThread.Start();
        }

        /// <summary>
        /// Requests the product names in three languages with method getProductInfo. Any failure,
        /// whether a timeout, a false status or missing keys, is swallowed and leaves the previous
        /// names and UI unchanged.
        /// </summary>
        private void updateProductInfo()
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Common.apiUrl + "ews_app_login_v2/application");
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.Timeout = 10000;

                NameValueCollection nvc = HttpUtility.ParseQueryString(string.Empty);
                nvc.Add("method", "getProductInfo");
                nvc.Add("productId", Common.productId.ToString());
                nvc.Add("version", Common.version);

                byte[] buffer = Encoding.UTF8.GetBytes(nvc.ToString());

                string content = "";

                // Write the data to the request stream.
                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    requestStream.Write(buffer, 0, buffer.Length);
                }

                using (WebResponse response = httpWebRequest.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        content = reader.ReadToEnd();
                    }
                }

                Newtonsoft.Json.Linq.JObject jResult = (Newtonsoft.Json.Linq.JObject)JsonConvert.DeserializeObject(content);

                if (Convert.ToBoolean(jResult["status"]))
                {
                    Common.productNameTW = jResult["fetch_assoc"]["productName"].ToString();
                    Common.productNameEN = jResult["fetch_assoc"]["productNameEN"].ToString();
                    Common.productNameCN = jResult["fetch_assoc"]["productNameCN"].ToString();
                    // UpdateUILanguage 內含 UI 操作，必須回到主執行緒呼叫
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        UpdateUILanguage();
                    });
                }
            }
            catch (Exception)
            {
            }
        }

        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The polling thread sees this on its next pass and breaks out of the loop.
            usbThreadEnabled = false;
        }

        [DllImport("hfrdapi.dll", EntryPoint = "Sys_IsOpen")]
        private static extern bool Sys_IsOpen(IntPtr device);

        [DllImport("hfrdapi.dll", EntryPoint = "Sys_Open")]
        private static extern int Sys_Open(ref IntPtr device, uint index, ushort vid, ushort pid);

        [DllImport("hfrdapi.dll", EntryPoint = "Sys_SetAntenna")]
        private static extern int Sys_SetAntenna(IntPtr device, byte mode);

        [DllImport("hfrdapi.dll", EntryPoint = "Sys_InitType")]
        private static extern int Sys_InitType(IntPtr device, byte type);

        [DllImport("hfrdapi.dll", EntryPoint = "Sys_SetBuzzer")]
        private static extern int Sys_SetBuzzer(IntPtr device, byte msec);

        [DllImport("hfrdapi.dll", EntryPoint = "Sys_Close")]
        private static extern int Sys_Close(ref IntPtr device);

        [DllImport("hfrdapi.dll", EntryPoint = "TyA_Request")]
        private static extern int TyA_Request(IntPtr device, byte mode, ref ushort pTagType);

        /// <summary>
        /// The callee fills pSnr, so the buffer passed in from the loop, 256 bytes, has to hold the
        /// returned serial.
        /// </summary>
        [DllImport("hfrdapi.dll", EntryPoint = "TyA_Anticollision")]
        private static extern int TyA_Anticollision(IntPtr device, byte bcnt, byte[] pSnr, ref byte pLen);

        [DllImport("hfrdapi.dll", EntryPoint = "TyA_Select")]
        private static extern int TyA_Select(IntPtr device, byte[] pSnr, byte snrLen, ref byte pSize);

        [DllImport("hfrdapi.dll", EntryPoint = "Sys_SetLight")]
        private static extern int Sys_SetLight(IntPtr device, byte color);

        /// <summary>
        /// Posts four independent updates to the UI thread and returns at once, so it can be called
        /// from the polling thread. The updates run in the order they were posted.
        /// </summary>
        private void setLogInfo(string strSystemLog, string strUserLog, string strConnectStatus, string connectStatusColor)
        {
            txtSystemLog.BeginInvoke((MethodInvoker)delegate ()
            {
                txtSystemLog.Text = strSystemLog;
            });

            txtUserLog.BeginInvoke((MethodInvoker)delegate ()
            {
                txtUserLog.Text = strUserLog;
            });

            labConnectStatus.BeginInvoke((MethodInvoker)delegate ()
            {
                labConnectStatus.Text = strConnectStatus;
            });

            picConnectStatus.BeginInvoke((MethodInvoker)delegate ()
            {
                // Only "red" and "green" change the light; any other string leaves the current
                // image.
                if (connectStatusColor == "red")
                {
                    picConnectStatus.Image = Properties.Resources.lightRed;
                }
                else if (connectStatusColor == "green")
                {
                    picConnectStatus.Image = Properties.Resources.lightGreen;
                }
            });
        }

        private void timKeepMsg_Tick(object sender, EventArgs e)
        {
            // With System.Timers.Timer this runs on a thread-pool thread, once per second while
            // the timer is enabled.
            msgHoldSecond++;
        }

        /// <summary>
        /// Chooses the name and logo from LocalManager.CurrentLanguage. EN uses the English name;
        /// ZH_CN uses the Simplified name and the CN logo; anything else uses the Traditional name
        /// and the default logo.
        /// </summary>
        private void UpdateUILanguage()
        {
            Common.logoImg = Properties.Resources.emvlogo_banner_with_slogan;
            string productName = Common.productNameTW;
            if (LocalManager.CurrentLanguage == Language.EN)
            {
                productName = Common.productNameEN;
            }
            else if (LocalManager.CurrentLanguage == Language.ZH_CN)
            {
                productName = Common.productNameCN;
                Common.logoImg = Properties.Resources.emvlogo_banner_with_sloganCN;
            }

            // 更新共用的產品名稱
            Common.productName = productName;
            // For example, name "Demo" and version "1.2" give "Demo v.1.2". Debug mode appends "
            // (Debug Mode)" to the label only, and the window title gets just the name.
            Common.productNameVersion = productName + " v." + Common.version;
            picLogo.Image = Common.logoImg;
            labNameVersion.Text = Common.productNameVersion;
            if (Common.debugMode)
            {
                labNameVersion.Text += " (Debug Mode)";
            }
            this.Text = Common.productName;


            // 更新本頁文字
            labReaderStatus.Text = LocalManager.GetString("ReaderStatus");
            labSystemInfo.Text = LocalManager.GetString("SystemInfo");

            labErrorCode.Text = LocalManager.GetString("ErrorCode");
        }

        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, for example at index -1, and in that
            // case nothing changes.
            if (cmbLanguage.SelectedItem != null)
            {
                // The displayed item text, such as "English", is mapped back to a Language value.
                Common.currentLanguage = LocalManager.GetLanguageFromName(cmbLanguage.SelectedItem.ToString());
                UpdateUILanguage();
            }
        }
    }
}
