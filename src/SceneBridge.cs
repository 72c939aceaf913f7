/*
 * Wraps a SceneGame in a COM-visible object whose single method returns that scene's
 * getCommonObject string unchanged.
 */
using Microsoft.Web.WebView2.WinForms;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace scissorsPractice
{
    /// <summary>
    /// AutoDispatch exposes the public methods through IDispatch for late-bound callers.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class SceneBridge
    {
        private readonly SceneGame _scene;

        public SceneBridge(SceneGame scene)
        {
            _scene = scene;
        }

        public string getCommonObject()
        {
            return _scene.getCommonObject();

        }
    }
}
