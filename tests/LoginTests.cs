/*
 * Each test gets its own login server process and an empty temp file whose path is put in
 * HFRD_CARD, then opens Login on the UI thread. It drives the form by deleting or writing that
 * file and waits for control texts. Whether the file exists stands for the reader, and its
 * contents for the card. Dispose closes the form, kills the server if it is still running and
 * deletes the file.
 */
using System.Diagnostics;
using System.Globalization;
using scissorsPractice;
using Xunit;

namespace scissorsPractice.Tests;

/// <summary>
/// The Login window as Program.Main runs it, on the card reader and login server stand-ins.
/// </summary>
[Collection("ui")]
public class LoginTests : IDisposable
{
    private const string ReaderConnected = "Reader connected successfully, scanning member card...";
    /// <summary>
    /// xUnit creates a new instance per test, so every test starts a fresh server.
    /// </summary>
    private readonly Process server = Ui.StartLoginServer();
    /// <summary>
    /// GetTempFileName creates the file empty, so by default the reader counts as present with no
    /// card.
    /// </summary>
    private readonly string card = Path.GetTempFileName();
    private Login login;

    public LoginTests()
    {
        // Environment variables are process-wide; this must be set before Open so Login finds the
        // file.
        Environment.SetEnvironmentVariable("HFRD_CARD", card);
    }

    public void Dispose()
    {
        // login is null if the test never called Open.
        Ui.Run(() => login?.Close());
        if (!server.HasExited) server.Kill();
        File.Delete(card);
    }

    private void Open(string culture = "en-US")
    {
        login = Ui.Run(() =>
        {
            // The culture is set on the UI thread before Login is built, because Login picks its
            // starting language from it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            var form = new Login();
            form.Show();
            return form;
        });
    }

    /// <summary>
    /// WinForms controls belong to the UI thread, so every read goes through Ui.Run.
    /// </summary>
    private string Text(string name) => Ui.Run(() => Ui.Find<Control>(login, name).Text);

    private void Expect(string name, string expected, int seconds = 20)
    {
        try
        {
            // Polls until the text matches; on timeout, Assert.Equal reports the actual text
            // instead of a bare timeout.
            Ui.WaitFor(() => Ui.Find<Control>(login, name).Text == expected, seconds);
        }
        catch (TimeoutException)
        {
            Assert.Equal(expected, Text(name));
        }
    }

    [Fact]
    public void HeaderShowsTheProductNameFromTheServer()
    {
        Open();
        Assert.Equal("Scissors Practice v.1.0.0", Text("labNameVersion"));
        Assert.Equal("Scissors Practice", Ui.Run(() => login.Text));
        Assert.Equal("Member Reader Status:", Text("labReaderStatus"));
    }

    [Fact]
    public void LanguageFollowsTheSystemThenThePicker()
    {
        Open("zh-CN");
        // Picker indices seen here: 0 English, 1 Traditional Chinese, 2 Simplified Chinese.
        Assert.Equal(2, Ui.Run(() => Ui.Find<ComboBox>(login, "cmbLanguage").SelectedIndex));
        Assert.Equal("剪刀练习 v.1.0.0", Text("labNameVersion"));
        Assert.Equal("会员读卡器状态:", Text("labReaderStatus"));

        // The new texts are asserted right away, so a picker change retranslates synchronously.
        Ui.Run(() => Ui.Find<ComboBox>(login, "cmbLanguage").SelectedIndex = 1);
        Assert.Equal("剪刀練習 v.1.0.0", Text("labNameVersion"));
        Assert.Equal("系統信息:", Text("labSystemInfo"));
        Assert.Equal(Language.ZH_TW, LocalManager.CurrentLanguage);

        Ui.Run(() => Ui.Find<ComboBox>(login, "cmbLanguage").SelectedIndex = 0);
        Assert.Equal("Scissors Practice v.1.0.0", Text("labNameVersion"));
        Assert.Equal("Error Code:", Text("labErrorCode"));
    }

    [Fact]
    public void ReaderStatusFollowsTheReader()
    {
        // Removing the file before Open makes the reader fail to open from the start.
        File.Delete(card);
        Open();
        Expect("txtSystemLog", "LO93  Sys_Open failed");
        Assert.Equal("Reader not ready. Please reconnect the reader.", Text("txtUserLog"));
        Assert.Equal("Not Connected", Text("labConnectStatus"));

        // An empty file brings the reader back with no card, and the system log clears.
        File.WriteAllText(card, "");
        Expect("txtUserLog", ReaderConnected);
        Assert.Equal("", Text("txtSystemLog"));
        Assert.Equal("Already Connected", Text("labConnectStatus"));
    }

    [Fact]
    public void AcceptedCardOpensTheMainScreenUntilItCloses()
    {
        Open();
        File.WriteAllText(card, "04a1b2c3\n");
        Expect("txtUserLog", "Cloud service verification successful, logging into the system...");
        Form main = null;
        Ui.WaitFor(() => (main = Ui.OpenForm(f => f is SceneMain)) != null);
        // Emptying the card file means that once the main screen closes, Login finds no card and
        // shows the ready text checked at the end.
        File.WriteAllText(card, "");
        Assert.Equal("M0001", Ui.Run(() => Ui.Find<TextBox>(main, "txtUserId").Text));
        Assert.Equal("Chan Tai Man", Ui.Run(() => Ui.Find<TextBox>(main, "txtName").Text));
        Assert.Equal("User ID", Ui.Run(() => Ui.Find<Label>(main, "labUserId").Text));
        Assert.Equal("Training", Ui.Run(() => Ui.Find<Button>(main, "btnTraining").Text));
        Assert.Equal(32, Common.token.Length);
        Assert.False(Ui.Run(() => login.Visible));

        Ui.Run(() => main.Close());
        Ui.WaitFor(() => login.Visible);
        Expect("txtUserLog", ReaderConnected);
    }

    [Fact]
    public void RefusedCardShowsTheServerMessageUntilTakenAway()
    {
        Open();
        File.WriteAllText(card, "DEADBEEF");
        Expect("txtUserLog", "This card is not registered.");
        Assert.StartsWith("LO227", Text("txtSystemLog"));
        // CenterImage marks the refused state; it returns to Zoom once the card file is emptied.
        Assert.Equal(PictureBoxSizeMode.CenterImage, Ui.Run(() => Ui.Find<PictureBox>(login, "picRfid").SizeMode));

        File.WriteAllText(card, "");
        Ui.WaitFor(() => Ui.Find<PictureBox>(login, "picRfid").SizeMode == PictureBoxSizeMode.Zoom);
        Expect("txtUserLog", ReaderConnected);
    }

    [Fact]
    public void UnreachableServerGivesANetworkError()
    {
        // WaitForExit ensures the server is gone before the card is read, so the request fails
        // with LO228 rather than the refusal code LO227.
        server.Kill();
        server.WaitForExit();
        Open();
        File.WriteAllText(card, "DEADBEEF");
        Expect("txtUserLog", "Network transmission or reception error. Card RFID:DEADBEEF");
        Assert.StartsWith("LO228", Text("txtSystemLog"));
    }
}
