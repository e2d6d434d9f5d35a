/*
 * Checks ClsBrwCtl against a browser using the stub engine. One test loads a local select.html in
 * a hidden form and reads the chosen option of two select tags. The other sets StopFlg before
 * anything is loaded and expects WaitBrowser to give up with false instead of waiting.
 */
using System;
using System.IO;
using BrowserControl;
using Xunit;

namespace AucRecycleCyrivel.Tests
{
    /// <summary>
    /// 隠しブラウザでのページ読み込みと選択項目の取得
    /// </summary>
    public class ClsBrwCtlTests
    {
        [Fact]
        public void WaitBrowser_ReturnsOnceThePageHasLoaded_AndGetSelectTagValueReadsTheSelectedOption()
        {
            ClsTestHelper.UseBrowserStub();
            frmHiddenBrowser bBrw = new frmHiddenBrowser();
            bBrw.Show();
            bBrw.Visible = false;
            ClsBrwCtl clBrwCtl = new ClsBrwCtl(bBrw.Browser);

            bBrw.Browser.Navigate(new Uri(Path.Combine(ClsTestHelper.g_strDir, "data", "select.html")).AbsoluteUri);

            Assert.True(clBrwCtl.WaitBrowser());
            Assert.Equal("9", clBrwCtl.GetSelectTagValue(bBrw.Browser.Document, "hour"));
            // selected の無い select は最初の選択肢
            Assert.Equal("3", clBrwCtl.GetSelectTagValue(bBrw.Browser.Document, "period"));
            bBrw.Close();
        }

        [Fact]
        public void WaitBrowser_ReturnsFalse_WhenTheRunIsStopped()
        {
            ClsTestHelper.UseBrowserStub();
            ClsBrwCtl clBrwCtl = new ClsBrwCtl(new System.Windows.Forms.WebBrowser());

            // Setting StopFlg before any page is requested means a true result could only come
            // from a load that never starts.
            clBrwCtl.StopFlg = true;

            Assert.False(clBrwCtl.WaitBrowser());
        }
    }
}
