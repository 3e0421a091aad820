// Stand-in for CefSharp, the embedded Chromium browser: a renderer is not rebuilt here.
// Only the members that BrowserControl/ChromeBrowserControl.cs calls; the browser control is a
// plain empty control that never loads a page, so no load or download event is raised.
using System;
using System.Windows.Forms;

namespace CefSharp
{
    public class CefSettings
    {
        public string BrowserSubprocessPath { get; set; }
        public string LocalesDirPath { get; set; }
        public string ResourcesDirPath { get; set; }
    }

    public static class Cef
    {
        public static bool IsInitialized { get; private set; }

        public static bool Initialize(CefSettings settings)
        {
            IsInitialized = true;
            return true;
        }
    }

    public class FrameLoadEndEventArgs : EventArgs { }

    public interface IBrowser
    {
        void CloseBrowser(bool forceClose);
    }

    public class DownloadItem
    {
        public string SuggestedFileName { get; set; }
    }

    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }
        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadItemCallback { }

    public interface IDownloadHandler
    {
        void OnBeforeDownload(IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);
        void OnDownloadUpdated(IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback);
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IBrowser
    {
        public ChromiumWebBrowser(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }

        public IDownloadHandler DownloadHandler { get; set; }

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public void RegisterJsObject(string name, object objectToBind, bool isAsync) { }

        public IBrowser GetBrowser()
        {
            return this;
        }

        public void CloseBrowser(bool forceClose)
        {
            FrameLoadEnd = null;
        }
    }
}
