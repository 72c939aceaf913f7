// Stand-in for the Microsoft.Web.WebView2 package, a browser control that needs the Edge WebView2
// runtime, which no machine here has. Same namespaces, names and signatures as the members that the
// program calls. It renders nothing and runs no script: its control lists the page file that
// Navigate reached through the folder mapping (or that it is missing) and each script that it was
// asked to execute.
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2HostResourceAccessKind
    {
        Deny,
        Allow,
        DenyCors
    }

    public class CoreWebView2CustomSchemeRegistration
    {
    }

    public class CoreWebView2EnvironmentOptions
    {
        public CoreWebView2EnvironmentOptions(string additionalBrowserArguments = null, string language = null, string targetCompatibleBrowserVersion = null, bool allowSingleSignOnUsingOSPrimaryAccount = false, List<CoreWebView2CustomSchemeRegistration> customSchemeRegistrations = null)
        {
        }
    }

    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            return Task.FromResult(new CoreWebView2Environment());
        }
    }

    public class CoreWebView2Settings
    {
        public bool IsStatusBarEnabled { get; set; }

        public bool IsZoomControlEnabled { get; set; }

        public bool AreDefaultContextMenusEnabled { get; set; }

        public bool AreDevToolsEnabled { get; set; }
    }

    public class CoreWebView2NewWindowRequestedEventArgs : EventArgs
    {
        public bool Handled { get; set; }

        public string Uri { get; internal set; }
    }

    public class CoreWebView2
    {
        private readonly Dictionary<string, string> _folders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Action<string> _show;

        internal CoreWebView2(Action<string> show)
        {
            _show = show;
        }

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();

        // No page runs here, so no page asks for a new window.
#pragma warning disable CS0067
        public event EventHandler<CoreWebView2NewWindowRequestedEventArgs> NewWindowRequested;
#pragma warning restore CS0067

        public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath, CoreWebView2HostResourceAccessKind accessKind)
        {
            _folders[hostName] = folderPath;
        }

        // No script runs here, so the object is not reached.
        public void AddHostObjectToScript(string name, object rawObject)
        {
        }

        public void Navigate(string uri)
        {
            var target = new Uri(uri);
            string file = _folders.TryGetValue(target.Host, out string folder)
                ? Path.Combine(folder, Uri.UnescapeDataString(target.AbsolutePath).TrimStart('/'))
                : null;
            _show(file != null && File.Exists(file) ? "Page: " + file : "Page missing: " + (file ?? uri));
        }

        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            _show("Script: " + javaScript);
            return Task.FromResult("null");
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private readonly TextBox _view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        public WebView2()
        {
            Controls.Add(_view);
        }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment)
        {
            CoreWebView2 = new CoreWebView2(line => _view.AppendText(line + Environment.NewLine));
            return Task.CompletedTask;
        }
    }
}
