/*
 * Holds a fixed table of interface strings in English, Traditional Chinese and Simplified Chinese,
 * and returns the string for the active language. The active language is stored in
 * Common.currentLanguage. CurrentLanguage reads that field, and when the value really changes it
 * writes the field and raises OnLanguageChanged so subscribers can relabel themselves. GetString
 * reads the same field each time it is called, so text already on screen stays in the old language
 * until a subscriber fetches it again. GetLanguageFromName turns a display name into a Language
 * value, which callers can assign to CurrentLanguage to switch languages and notify subscribers.
 */
namespace scissorsPractice;

/// <summary>
/// Being static, every caller shares one translation table and one event, and the static event
/// keeps each attached handler, and its target, alive until the handler is removed. Keys are plain
/// identifier strings. The table is private, so new text can only be added by editing the
/// initializer. Connected and BluetoothConnected carry identical text in all three languages, while
/// NotConnected and BluetoothNotConnected differ in the Chinese entries.
/// </summary>
public static class LocalManager
{
    // 事件：當語言改變時觸發
    public static event EventHandler OnLanguageChanged;

    // 當前語言
    public static Language CurrentLanguage
    {
        // Reads the shared field directly, so a value written straight to Common.currentLanguage
        // elsewhere shows up here, but that direct write raises no event.
        get => Common.currentLanguage;
        // The setter is the only path here that notifies listeners. Assigning the value the field
        // already holds does nothing at all.
        set
        {
            // The equality guard stops redundant notifications: setting ZH_TW twice in a row
            // raises the event once, so handlers that rebuild labels do not run when nothing
            // changed.
            if (Common.currentLanguage != value)
            {
                // The field is updated before the event fires, so any handler that calls GetString
                // or reads CurrentLanguage already sees the new language.
                Common.currentLanguage = value;
                // The sender is null because the class is static, and the null-conditional call
                // skips raising when nobody has subscribed. Handlers run synchronously on the
                // setter's thread, so an exception from one escapes the setter after the field has
                // already changed. A subscriber attached later hears only later changes and must
                // read CurrentLanguage to learn the present one.
                OnLanguageChanged?.Invoke(null, EventArgs.Empty);
            }
        }
    }

    // 翻譯字典
    private static Dictionary<string, Dictionary<Language, string>> _translations = new()
    {
        { "ReaderStatus", new Dictionary<Language, string>
            {
                { Language.EN, "Member Reader Status:" },
                { Language.ZH_TW, "會員讀卡器狀態:" },
                { Language.ZH_CN, "会员读卡器状态:" }
            }
        },
        { "SystemInfo", new Dictionary<Language, string>
            {
                { Language.EN, "System Info:" },
                { Language.ZH_TW, "系統信息:" },
                { Language.ZH_CN, "系统信息:" }
            }
        },
        { "ErrorCode", new Dictionary<Language, string>
            {
                { Language.EN, "Error Code:" },
                { Language.ZH_TW, "錯誤碼:" },
                { Language.ZH_CN, "错误码:" }
            }
        },
        { "NotConnected", new Dictionary<Language, string>
            {
                { Language.EN, "Not Connected" },
                { Language.ZH_TW, "未連接" },
                { Language.ZH_CN, "未连接" }
            }
        },
        { "Connected", new Dictionary<Language, string>
            {
                { Language.EN, "Connected" },
                { Language.ZH_TW, "已連接" },
                { Language.ZH_CN, "已连接" }
            }
        },
        { "AlreadyConnected", new Dictionary<Language, string>
            {
                { Language.EN, "Already Connected" },
                { Language.ZH_TW, "己連接" },
                { Language.ZH_CN, "已连接" }
            }
        },
        { "ReaderNotReady", new Dictionary<Language, string>
            {
                { Language.EN, "Reader not ready. Please reconnect the reader." },
                { Language.ZH_TW, "讀卡器還未正確運作，嘗試重新連接讀卡器。" },
                { Language.ZH_CN, "读卡器还未正确运作，尝试重新连接读卡器。" }
            }
        },
        { "ReaderConnected", new Dictionary<Language, string>
            {
                { Language.EN, "Reader connected successfully, scanning member card..." },
                { Language.ZH_TW, "讀卡器連接成功，正在掃瞄會員卡..." },
                { Language.ZH_CN, "读卡器连接成功，正在扫描会员卡..." }
            }
        },
        { "CloudValidationSuccess", new Dictionary<Language, string>
            {
                { Language.EN, "Cloud service verification successful, logging into the system..." },
                { Language.ZH_TW, "雲端服務驗證成功，正在登入系統..." },
                { Language.ZH_CN, "云端服务验证成功，正在登入系统..." }
            }
        },
        { "NetworkError", new Dictionary<Language, string>
            {
                { Language.EN, "Network transmission or reception error. Card RFID:" },
                { Language.ZH_TW, "網絡傳送或接收發生錯誤。拍卡編號:" },
                { Language.ZH_CN, "网络传送或接收发生错误。拍卡编号:" }
            }
        },
        { "CardRFID", new Dictionary<Language, string>
            {
                { Language.EN, "Card RFID:" },
                { Language.ZH_TW, "拍卡編號:" },
                { Language.ZH_CN, "拍卡编号:" }
            }
        },
        { "Name", new Dictionary<Language, string>
            {
                { Language.EN, "Name" },
                { Language.ZH_TW, "名稱" },
                { Language.ZH_CN, "名称" }
            }
        },
        { "UserId", new Dictionary<Language, string>
            {
                { Language.EN, "User ID" },
                { Language.ZH_TW, "使用者ID" },
                { Language.ZH_CN, "使用者ID" }
            }
        },
        { "UserInfo", new Dictionary<Language, string>
            {
                { Language.EN, "User Info" },
                { Language.ZH_TW, "使用者資訊" },
                { Language.ZH_CN, "使用者资讯" }
            }
        },
        { "Training", new Dictionary<Language, string>
            {
                { Language.EN, "Training" },
                { Language.ZH_TW, "訓練" },
                { Language.ZH_CN, "训练" }
            }
        },
        { "DeviceName", new Dictionary<Language, string>
            {
                { Language.EN, "Device Name" },
                { Language.ZH_TW, "裝置名稱" },
                { Language.ZH_CN, "装置名称" }
            }
        },
        { "Address", new Dictionary<Language, string>
            {
                { Language.EN, "Address" },
                { Language.ZH_TW, "地址" },
                { Language.ZH_CN, "地址" }
            }
        },
        { "WindowsAuthenticated", new Dictionary<Language, string>
            {
                { Language.EN, "Windows Authenticated" },
                { Language.ZH_TW, "已Windows驗證" },
                { Language.ZH_CN, "已Windows验证" }
            }
        },
        { "BluetoothConnected", new Dictionary<Language, string>
            {
                { Language.EN, "Connected" },
                { Language.ZH_TW, "已連接" },
                { Language.ZH_CN, "已连接" }
            }
        },
        { "DeviceClass", new Dictionary<Language, string>
            {
                { Language.EN, "Device Class" },
                { Language.ZH_TW, "裝置別類" },
                { Language.ZH_CN, "装置别类" }
            }
        },
        { "ServiceCount", new Dictionary<Language, string>
            {
                { Language.EN, "Installed Services" },
                { Language.ZH_TW, "已安裝服務數量" },
                { Language.ZH_CN, "已安装服务数量" }
            }
        },
        { "NotConfigured", new Dictionary<Language, string>
            {
                { Language.EN, "Not Configured" },
                { Language.ZH_TW, "尚未設定" },
                { Language.ZH_CN, "尚未设定" }
            }
        },
        { "Configured", new Dictionary<Language, string>
            {
                { Language.EN, "Already Configured" },
                { Language.ZH_TW, "已經設定" },
                { Language.ZH_CN, "已经设定" }
            }
        },
        { "BluetoothNotConnected", new Dictionary<Language, string>
            {
                { Language.EN, "Not Connected" },
                { Language.ZH_TW, "尚未連接" },
                { Language.ZH_CN, "尚未连接" }
            }
        },
        { "BluetoothPairingError", new Dictionary<Language, string>
            {
                { Language.EN, "Bluetooth pairing error. Please rediscover and configure." },
                { Language.ZH_TW, "藍牙配對異常，請重探索與設定，" },
                { Language.ZH_CN, "蓝牙配对异常，请重探索与设定，" }
            }
        },
        { "Hint", new Dictionary<Language, string>
            {
                { Language.EN, "Hint" },
                { Language.ZH_TW, "提示" },
                { Language.ZH_CN, "提示" }
            }
        },
        { "NoHC06Device", new Dictionary<Language, string>
            {
                { Language.EN, "No HC-06 Bluetooth device found. Please try again! Make sure Windows has an HC-06 Bluetooth device. Manual configuration may be needed." },
                { Language.ZH_TW, "沒有找到藍牙裝置HC-06，請重新試試! 請確保Windows的藍牙裝置存在HC-06。如有需要手動新增。" },
                { Language.ZH_CN, "没有找到蓝牙装置HC-06，请重新试试! 请确保Windows的蓝牙装置存在HC-06。如有需要手动新增。" }
            }
        },
        { "Warning", new Dictionary<Language, string>
            {
                { Language.EN, "Warning" },
                { Language.ZH_TW, "警告" },
                { Language.ZH_CN, "警告" }
            }
        },
        { "HardwareNotConfigured", new Dictionary<Language, string>
            {
                { Language.EN, "Hardware connection settings not configured" },
                { Language.ZH_TW, "硬件連接設定尚未設定" },
                { Language.ZH_CN, "硬件连接设定尚未设定" }
            }
        },
        { "AlreadyConnectedNo", new Dictionary<Language, string>
            {
                { Language.EN, "Already connected, no need to connect again." },
                { Language.ZH_TW, "已經連接，無需再連接。" },
                { Language.ZH_CN, "已经连接，无需再连接。" }
            }
        },
        { "Attempting", new Dictionary<Language, string>
            {
                { Language.EN, "Attempting to connect... (Attempt: {0}/{1})" },
                { Language.ZH_TW, "嘗試連接... (嘗試次數: {0}/{1})" },
                { Language.ZH_CN, "尝试连接... (尝试次数: {0}/{1})" }
            }
        },
        { "ConnectionFailedUSB", new Dictionary<Language, string>
            {
                { Language.EN, "Connection failed after {0} attempts. Estimated device USB connection problem or distance issue. Recommended to shorten distance and re-insert USB, wait 5 seconds, and try again.\n\nLast Error: {1}" },
                { Language.ZH_TW, "連接失敗，已嘗試 {0} 次。估計裝置USB連接問題或距離問題，建議縮短距離和重新插入USB等待5秒，重新再試\n\n最後錯誤: {1}" },
                { Language.ZH_CN, "连接失败，已尝试 {0} 次。估计装置USB连接问题或距离问题，建议缩短距离和重新插入USB等待5秒，重新再试\n\n最后错误: {1}" }
            }
        },
        { "ConnectionFailedBluetooth", new Dictionary<Language, string>
            {
                { Language.EN, "Connection failed after {0} attempts. Estimated computer-side Bluetooth problem.\n\nLast Error: {1}" },
                { Language.ZH_TW, "連接失敗，已嘗試 {0} 次。估計電腦端的藍芽問題\n\n最後錯誤: {1}" },
                { Language.ZH_CN, "连接失败，已尝试 {0} 次。估计电脑端的蓝芽问题\n\n最后错误: {1}" }
            }
        },
        { "ConnectionFailedUnknown", new Dictionary<Language, string>
            {
                { Language.EN, "Connection failed after {0} attempts. Cause unknown. Recommended to unplug USB and wait 5 seconds, then re-insert and try again.\nLast Error: {1}" },
                { Language.ZH_TW, "連接失敗，已嘗試 {0} 次。原因未明，建議拔USB等待5秒，重新插入再試，\n最後錯誤: {1}" },
                { Language.ZH_CN, "连接失败，已尝试 {0} 次。原因未明，建议拔USB等待5秒，重新插入再试，\n最后错误: {1}" }
            }
        },
        { "Error", new Dictionary<Language, string>
            {
                { Language.EN, "Error" },
                { Language.ZH_TW, "錯誤" },
                { Language.ZH_CN, "错误" }
            }
        },
        { "HC06Running", new Dictionary<Language, string>
            {
                { Language.EN, "HC-06 Bluetooth device is running. Recommended to disconnect and restart battery." },
                { Language.ZH_TW, "藍牙裝置HC-06運作中，建議中斷連接，重新啟動電池再試。" },
                { Language.ZH_CN, "蓝牙装置HC-06运作中，建议中断连接，重新启动电池再试。" }
            }
        },
        { "HC06NotPaired", new Dictionary<Language, string>
            {
                { Language.EN, "HC-06 found but not yet paired. It is recommended to delete HC-06 and manually add the Bluetooth device again, then enter the pairing code in the notification." },
                { Language.ZH_TW, "找到HC-06，但還沒有配對，建議刪除HC-06，重新手動新增藍牙裝置，在通知提示上輸入配對密碼。" },
                { Language.ZH_CN, "找到HC-06，但还没有配对，建议删除HC-06，重新手动新增蓝牙装置，在通知提示上输入配对密码。" }
            }
        },
        { "WebView2InitializationFailed", new Dictionary<Language, string>
            {
                { Language.EN, "WebView2 initialization failed: {0}\n\nPlease make sure WebView2 Runtime is installed." },
                { Language.ZH_TW, "WebView2 初始化失敗: {0}\n\n請確保已安裝 WebView2 Runtime。" },
                { Language.ZH_CN, "WebView2 初始化失败: {0}\n\n请确保已安装 WebView2 Runtime。" }
            }
        },
        // 藍牙設定相關
        { "BluetoothConnection", new Dictionary<Language, string>
            {
                { Language.EN, "Bluetooth Connection" },
                { Language.ZH_TW, "藍牙連接" },
                { Language.ZH_CN, "蓝牙连接" }
            }
        },
        { "BluetoothSetting", new Dictionary<Language, string>
            {
                { Language.EN, "Bluetooth Setting" },
                { Language.ZH_TW, "藍牙設定" },
                { Language.ZH_CN, "蓝牙设定" }
            }
        },
        { "Connect", new Dictionary<Language, string>
            {
                { Language.EN, "Connect" },
                { Language.ZH_TW, "連接" },
                { Language.ZH_CN, "连接" }
            }
        },
        { "Status", new Dictionary<Language, string>
            {
                { Language.EN, "Status:" },
                { Language.ZH_TW, "狀態:" },
                { Language.ZH_CN, "状态:" }
            }
        },
        { "Setting", new Dictionary<Language, string>
            {
                { Language.EN, "Setting:" },
                { Language.ZH_TW, "設定:" },
                { Language.ZH_CN, "设定:" }
            }
        },
        { "Reset", new Dictionary<Language, string>
            {
                { Language.EN, "Reset Discovery" },
                { Language.ZH_TW, "重新探索" },
                { Language.ZH_CN, "重新探索" }
            }
        },
        { "Select", new Dictionary<Language, string>
            {
                { Language.EN, "Select" },
                { Language.ZH_TW, "選取" },
                { Language.ZH_CN, "选取" }
            }
        },
        { "SelectedBluetoothAddress", new Dictionary<Language, string>
            {
                { Language.EN, "Selected Bluetooth Address:" },
                { Language.ZH_TW, "已選取藍牙地址:" },
                { Language.ZH_CN, "已选取蓝牙地址:" }
            }
        }
    };

    // 獲取字符串
    public static string GetString(string key)
    {
        // Both levels are checked: the key must exist, and it must have an entry for the current
        // language. Every entry in the table lists all three languages, so the second check
        // matters only if a key is added with some missing. It reads the field rather than the
        // property, which holds the same value. A null key makes Dictionary.ContainsKey throw
        // ArgumentNullException instead of reaching the fallback.
        if (_translations.ContainsKey(key) && _translations[key].ContainsKey(Common.currentLanguage))
        {
            // The result is the raw template with no formatting applied. Entries such as
            // Attempting, ConnectionFailedUSB or WebView2InitializationFailed contain {0} and {1}
            // placeholders that the caller must fill with string.Format. For example, Attempting
            // with 2 and 5 gives "Attempting to connect... (Attempt: 2/5)" in English. The
            // ConnectionFailed texts also embed \n line breaks, so they come back spanning several
            // lines.
            return _translations[key][Common.currentLanguage];
        }
        // A missing or misspelled key shows up on screen instead of throwing. GetString("Statuss")
        // returns "Statuss", and because lookup is case-sensitive, "status" also falls back to
        // itself. The same fallback applies when a key exists but lacks the current language.
        return key; // 如果找不到翻譯,返回鍵名本身
    }

    // 根據語言名稱獲取 Language 枚舉
    public static Language GetLanguageFromName(string name)
    {
        // Matching is exact and case-sensitive on the three display names, each written in its own
        // script. Any other input, including null, falls to the discard arm and yields EN, so the
        // method never throws. It only converts a name and does not switch the language; assign
        // the result to CurrentLanguage to change it and raise OnLanguageChanged.
        return name switch
        {
            "繁體中文" => Language.ZH_TW,
            "简体中文" => Language.ZH_CN,
            "English" => Language.EN,
            _ => Language.EN
        };
    }
}
