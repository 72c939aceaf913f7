/*
 * Hosts every form the tests open on one background STA thread that runs a message loop, reached
 * through a hidden Control whose handle was created on that thread. Run marshals work there with
 * Invoke and waits, Post queues it with BeginInvoke, and WaitFor polls a condition there.
 * CloseMessageBox and StartLoginServer build on WaitFor: one closes the program's message box and
 * reports it, the other starts a Python login server on a free port and points Common.apiUrl at
 * it. Parallel runs are off, so all tests share this thread and the program's static state in
 * turn.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace scissorsPractice.Tests;

/// <summary>
/// One UI thread with a message loop for every form the tests open, as the program has.
/// </summary>
static class Ui
{
    public static readonly string Root = FindRoot();
    private static readonly Control marshal = StartThread();

    private static Control StartThread()
    {
        var ready = new ManualResetEventSlim();
        Control control = null;
        var thread = new Thread(() =>
        {
            control = new Control();
            control.CreateControl();
            // ready is set only after the handle exists, so no Invoke can arrive before this
            // thread can receive it.
            ready.Set();
            Application.Run();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        ready.Wait();
        return control;
    }

    private static string FindRoot()
    {
        // Walks up from the output directory to the first one holding stubs; TrimEnd makes
        // GetDirectoryName go up a level instead of just dropping a trailing slash.
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        return dir;
    }

    public static T Run<T>(Func<T> work) => (T)marshal.Invoke(work);

    public static void Run(Action work) => marshal.Invoke(work);

    /// <summary>Queues work that may open a modal window, such as a click.</summary>
    public static void Post(Action work) => marshal.BeginInvoke(work);

    public static void WaitFor(Func<bool> condition, int seconds = 20)
    {
        var until = DateTime.Now.AddSeconds(seconds);
        // The condition runs on the UI thread every 100 ms until it is true; past the limit, 20
        // seconds by default, it throws.
        while (!Run(condition))
        {
            if (DateTime.Now > until) throw new TimeoutException("The window never showed what was awaited.");
            Thread.Sleep(100);
        }
    }

    /// <summary>
    /// Searches child controls recursively; a missing name throws at [0].
    /// </summary>
    public static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    public static Form OpenForm(Func<Form, bool> match) => Application.OpenForms.Cast<Form>().FirstOrDefault(match);

    /// <summary>Waits for a message box, closes it and returns its title and text.</summary>
    public static (string title, string text) CloseMessageBox()
    {
        Form box = null;
        WaitFor(() => (box = OpenForm(f => f.GetType().Name == "MessageBoxForm")) != null);
        return Run(() =>
        {
            // The text comes from the private msgbox_text field of the program's MessageBoxForm;
            // the title is the form's own Text.
            string text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
            string title = box.Text;
            box.Close();
            return (title, text);
        });
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Starts the login server stand-in and points the program at it.</summary>
    public static Process StartLoginServer()
    {
        int port = FreePort();
        var server = Process.Start(new ProcessStartInfo("python3", $"stubs/login_server.py {port}") { WorkingDirectory = Root, UseShellExecute = false });
        Common.apiUrl = $"http://localhost:{port}/";
        WaitFor(() =>
        {
            try { using (new TcpClient("localhost", port)) return true; }
            catch (SocketException) { return false; }
        });
        return server;
    }
}
