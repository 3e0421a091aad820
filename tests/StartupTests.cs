/*
 * Drives the main form through the Ui helper in two startup scenarios and checks the version
 * label, the navigation buttons and the recorded dialog text. The first test repoints the shared
 * web service singleton at an unreachable address. It restores the Url and Proxy in finally so
 * that later tests see the original settings.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using EVLALIO.GalviVan;
using EVLALIO.GalviVan.FunctionDll;
using Xunit;

namespace Tests
{
    public class StartupTests
    {
        [Fact]
        public void WithNoServerTheStartShowsTheOfflineMessageAndDisablesNavigation()
        {
            var ws = WebService.GetWebService;
            string url = ws.Url;
            IWebProxy proxy = ws.Proxy;
            // Loopback port 1 makes the connection fail. The empty WebProxy sends requests
            // directly instead of through the saved proxy.
            ws.Url = "http://127.0.0.1:1/api/webservice.asmx";
            ws.Proxy = new WebProxy();
            try
            {
                Ui.WithMain((main, dialogs) =>
                {
                    // Pumping messages for 300 ms lets startup work and its message box run before
                    // the asserts read them.
                    Ui.Pump(300);
                    Assert.Contains("MsgBox:链接服务器失败", dialogs.Text);
                    Assert.False(Ui.Get<PictureBox>(main, "btn_home").Enabled);
                    Assert.False(Ui.Get<PictureBox>(main, "btn_product").Enabled);
                    Assert.NotEqual("2.0.6", Ui.Get<Label>(main, "lba_ver").Text);
                });
            }
            finally
            {
                ws.Url = url;
                ws.Proxy = proxy;
            }
        }

        [Fact]
        public void WithTheServerTheStartShowsTheVersionAndLoadsTheHomePage()
        {
            // A shortcut on the all-users desktop that this user may not delete (a folder in its place denies it alike).
            string shared = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory) + "\\百望云.lnk";
            Directory.CreateDirectory(shared);
            try
            {
                // Uses the default service settings, so this test needs the configured server to
                // be reachable.
                Ui.WithMain((main, dialogs) =>
                {
                    Ui.Pump(300);
                    Assert.Equal("2.0.6", Ui.Get<Label>(main, "lba_ver").Text);
                    Assert.True(Ui.Get<PictureBox>(main, "btn_home").Enabled);
                    Assert.DoesNotContain("链接服务器失败", dialogs.Text);
                    Assert.Equal("成都示例财税服务有限公司", Ui.Get<Label>(main, "lbl_ServiceCompany").Text); // loaded after the shortcuts
                });
            }
            finally { Directory.Delete(shared); }
        }
    }
}
