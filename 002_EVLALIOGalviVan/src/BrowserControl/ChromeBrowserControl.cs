/*
 * Hosts a CefSharp browser in a WinForms user control. LoadHtml sets up CEF once per process,
 * swaps out any earlier browser for a new one on the given URL, exposes an empty JsCallMethodSlide
 * object to the page, and installs DownloadHandler. Each finished frame load raises IsComplete.
 * CloseBrowser detaches the browser and asks CEF to close it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CefSharp.WinForms;
using CefSharp;

namespace EVLALIO.GalviVan.BrowserControl
{
    public class ChromeBrowserControl : UserControl
    {
        /// <summary>
        /// IsComplete is raised with true from the FrameLoadEnd handler, which CefSharp raises for
        /// every frame (subframes included), off the UI thread, so a subscriber that touches
        /// controls must marshal to the UI thread itself.
        /// </summary>
        public delegate void HideLoadPanel(bool b);
        public event HideLoadPanel IsComplete;
        private IContainer components = null;
        public ChromeBrowserControl()
        {
            InitializeComponent();
        }
        ChromiumWebBrowser webBrowser;

        /// <summary>
        /// 加载URL
        /// </summary>
        public void LoadHtml(string url)
        {
            string startPath = AppDomain.CurrentDomain.BaseDirectory;
            string processPath = AppDomain.CurrentDomain.BaseDirectory + "Cef\\CefSharp.BrowserSubprocess.exe";
            // Points CEF's subprocess, locales and resources at the Cef folder under the
            // application base directory; these settings only matter on the first call.
            var settings = new CefSettings()
            {
                BrowserSubprocessPath = AppDomain.CurrentDomain.BaseDirectory + "Cef\\CefSharp.BrowserSubprocess.exe",
                LocalesDirPath = AppDomain.CurrentDomain.BaseDirectory + "Cef\\locales",
                ResourcesDirPath = AppDomain.CurrentDomain.BaseDirectory + "Cef"
            };
            // Cef.Initialize may run only once per process, so later LoadHtml calls skip it and
            // keep the first settings.
            if (Cef.IsInitialized == false)
                Cef.Initialize(settings);
            // Invoke runs synchronously on the UI thread and needs the control's window handle to
            // exist. On the first call webBrowser is still null, and ControlCollection.Remove
            // ignores null.
            this.Invoke(new Action(() =>
            {
                this.Controls.Remove(webBrowser);
                if (webBrowser != null)
                    webBrowser.Dispose();
            }));

            webBrowser = new ChromiumWebBrowser(url);

            webBrowser.Dock = DockStyle.Fill;



            webBrowser.FrameLoadEnd += WebBrowser_FrameLoadEnd;

            // Registered before the browser is added to Controls, because the binding is set up
            // when the underlying browser is created.
            webBrowser.RegisterJsObject("JsObject", new JsCallMethodSlide(), false);

            // Adding the browser on the UI thread is what creates it and starts loading the URL
            // given above.
            this.Invoke(new Action(() =>
            {
                this.Controls.Add(webBrowser);

            }));

            webBrowser.DownloadHandler = new DownloadHandler();
        }

        private void WebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            IsComplete(true);
        }

        /// <summary>
        /// Removes the browser from the control first, then requests a non-forced close, which lets
        /// the page's unload handling run.
        /// </summary>
        public void CloseBrowser()
        {

            this.Invoke(new Action(() =>
            {
                this.Controls.Remove(webBrowser);
            }));
            webBrowser.Invoke(new Action(() =>
            {
                webBrowser.GetBrowser().CloseBrowser(false);
            }));
        }

        private void ChromeBrowserControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the designer container is disposed here; a browser still in Controls is disposed as
        /// a child control by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ChromeBrowserControl";
            this.Load += new System.EventHandler(this.ChromeBrowserControl_Load);
            this.ResumeLayout(false);
        }

    }

    /// <summary>
    /// Bound to page script as JsObject by LoadHtml; it has no members, so script sees an empty
    /// object.
    /// </summary>
    public class JsCallMethodSlide
    {
        public JsCallMethodSlide()
        {
        }
    }
    /// <summary>
    /// 下载文件事件
    /// </summary>
    public class DownloadHandler : IDownloadHandler
    {
        /// <summary>
        /// Accepts every download under the server's suggested file name, with true asking CEF to
        /// show the save dialog. The callback is used once and disposed by the using block.
        /// </summary>
        void IDownloadHandler.OnBeforeDownload(IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            if (!callback.IsDisposed)
            {
                using (callback)
                {
                    callback.Continue(downloadItem.SuggestedFileName, true);
                }
            }
        }
        public bool OnDownloadUpdated(DownloadItem downloadItem)
        {
            return false;
        }
        /// <summary>
        /// Progress updates are ignored, so downloads are never paused or cancelled from here.
        /// </summary>
        void IDownloadHandler.OnDownloadUpdated(IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {

        }
    }
}
