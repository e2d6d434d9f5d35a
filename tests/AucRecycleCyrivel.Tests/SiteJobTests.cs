using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using BrowserControl;
using CyrivelSite;
using Xunit;

namespace AucRecycleCyrivel.Tests
{
    /// <summary>
    /// ログイン、取り込み、再出品(代役サイトとブラウザエンジンの代役を使用)
    /// </summary>
    public class SiteJobTests : IDisposable
    {
        /// <summary>
        /// Not readonly because the last test replaces the site, so Dispose stops whichever site is
        /// current.
        /// </summary>
        private ClsCyrivelSite m_clSite;

        public SiteJobTests()
        {
            ClsTestHelper.UseBrowserStub();
            m_clSite = ClsTestHelper.StartSite();
        }

        public void Dispose()
        {
            ClsTestHelper.CloseForms();
            m_clSite.Stop();
        }

        /// <summary>
        /// ログインして取り込み、指定の行にチェックを付けた再出品リスト
        /// </summary>
        private frmItemList ImportAndCheck(params int[] iRows)
        {
            // Auto-login with the password the site accepts, plus a fresh XML settings file, so
            // the import below reaches a logged-in session.
            frmItemList frList = ClsTestHelper.StartProgram(ClsTestHelper.AutoLogin("pass1234"), ClsTestHelper.NewXml());
            ClsTestHelper.Field<Button>(frList, "btnImport").PerformClick();
            DataGridView dgv = ClsTestHelper.Field<DataGridView>(frList, "dbvItmList");
            // Column 0 is the relist tick box, and rows keep the site's item order, so
            // ImportAndCheck(0, 2) marks items 1001 and 1003.
            foreach (int iRow in iRows) dgv.Rows[iRow].Cells[0].Value = true;
            return frList;
        }

        private ClsCyrivelSite.ClsItem Item(int iNumber)
        {
            return m_clSite.Items.Single(c => c.iNumber == iNumber);
        }

        [Fact]
        public void Login_Auto_OpensASessionOnlyWithTheRightPassword_AndManualShowsTheLoginPage()
        {
            frmBrw frBrw = new frmBrw();
            frBrw.Show();

            // StartLogin returns true even with a wrong password, so only the session count tells
            // success from failure.
            Assert.True(new ClsLogin(frBrw, ClsTestHelper.AutoLogin("wrong")).StartLogin());
            Assert.Equal(0, m_clSite.SessionCount);
            Assert.True(new ClsLogin(frBrw, ClsTestHelper.AutoLogin("pass1234")).StartLogin());
            Assert.Equal(1, m_clSite.SessionCount);

            // An empty settings file gives manual login, which leaves the browser on the login
            // page with the mail field present.
            Assert.True(new ClsLogin(frBrw, new TiniFile()).StartLogin());
            ClsBrwCtl clBrwCtl = new ClsBrwCtl(frBrw.Browser);
            Assert.True(clBrwCtl.WaitBrowser());
            Assert.Equal(ClsCONST.HTTP_AUCTION_LGIN, frBrw.Browser.Url.AbsoluteUri);
            Assert.NotNull(frBrw.Browser.Document.GetElementById(ClsCONST.NAME_MAIL));
        }

        [Fact]
        public void Import_FillsTheGridWithTheSitesEndedItems_AndAddsNoRowWhenLoggedOut()
        {
            using (ClsDialogAnswerer daAns = new ClsDialogAnswerer())
            {
                frmItemList frList = ImportAndCheck();

                DataGridView dgv = ClsTestHelper.Field<DataGridView>(frList, "dbvItmList");
                // Each expected row is its 1-based number, title, price, just price (blank when
                // negative), period, hour, retry, mobile flag and relist URL. These are matched
                // against cells 1–6 and 9–11, so columns 7 and 8 go unchecked.
                Assert.Equal(m_clSite.Items.Select((c, i) => string.Join("|", i + 1, c.strTitle, c.iPrice, c.iJustPrice < 0 ? "" : c.iJustPrice.ToString(),
                        c.iPeriod, c.iHour, c.iRetry, c.bMoba, ClsCONST.HTTP_AUCTION_RECYCLE + c.iNumber)),
                    dgv.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", new[] { 1, 2, 3, 4, 5, 6, 9, 10, 11 }.Select(i => r.Cells[i].Value))));
                Assert.Empty(daAns.Messages);

                frList = ClsTestHelper.StartProgram(ClsTestHelper.AutoLogin("wrong"), ClsTestHelper.NewXml());
                ClsTestHelper.Field<Button>(frList, "btnImport").PerformClick();

                Assert.Equal(0, ClsTestHelper.Field<DataGridView>(frList, "dbvItmList").Rows.Count);
                // A logged-out import adds no rows and shows exactly one message starting with
                // this text.
                Assert.Single(daAns.Messages, s => s.StartsWith("一つもアイテムが取得出来ませんでした"));
            }
        }

        [Fact]
        public void Relist_WithoutConfirmation_SubmitsTheEditedRows_WaitsTheDelay_AndReportsCompletion()
        {
            using (ClsDialogAnswerer daAns = new ClsDialogAnswerer())
            {
                frmItemList frList = ImportAndCheck(0, 2);
                DataGridView dgv = ClsTestHelper.Field<DataGridView>(frList, "dbvItmList");
                // Cell 3 is the price and cell 6 the end hour, as the site values 2800 and 8
                // asserted below confirm.
                dgv.Rows[0].Cells[3].Value = "2800";
                dgv.Rows[0].Cells[6].Value = 8;
                dgv.Rows[2].Cells[3].Value = "1100";
                dgv.Rows[2].Cells[6].Value = 23;
                ClsTestHelper.Field<CheckBox>(frList, "chkDataCheck").Checked = true;
                // Index 1 is the one-second delay; with two ticked rows, the run must take at
                // least two seconds.
                ClsTestHelper.Field<ComboBox>(frList, "CombDelay").SelectedIndex = 1;

                Stopwatch swRun = Stopwatch.StartNew();
                ClsTestHelper.Field<Button>(frList, "btnGo").PerformClick();

                Assert.True(swRun.Elapsed.TotalSeconds >= 2, "1秒の待ちが2行分");
                Assert.Equal(new[] { "出品完了" }, daAns.Messages);
                Assert.Empty(daAns.Confirmed);
                // The order is price, just price, period, hour, retry, mobile, ended; false for
                // ended means the item was relisted.
                Assert.Equal(new object[] { 2800, 5000, 5, 8, 2, true, false }, Values(Item(1001)));
                Assert.Equal(new object[] { 1100, 1800, 7, 23, 5, false, false }, Values(Item(1003)));
                // Item 1002 was not ticked, so it stays ended.
                Assert.True(Item(1002).bEnded);
            }
        }

        private static object[] Values(ClsCyrivelSite.ClsItem clItem)
        {
            return new object[] { clItem.iPrice, clItem.iJustPrice, clItem.iPeriod, clItem.iHour, clItem.iRetry, clItem.bMoba, clItem.bEnded };
        }

        [Fact]
        public void Relist_WithConfirmation_SubmitsOnOk_SkipsOnCancel_AndGoesOn()
        {
            // Confirm dialogs are answered in order: the first (item 1001) is cancelled and the
            // second (item 1003) is accepted.
            using (ClsDialogAnswerer daAns = new ClsDialogAnswerer("btnCancel", "btnOK"))
            {
                frmItemList frList = ImportAndCheck(0, 2);
                ClsTestHelper.Field<DataGridView>(frList, "dbvItmList").Rows[2].Cells[3].Value = "1500";

                ClsTestHelper.Field<Button>(frList, "btnGo").PerformClick();

                Assert.Equal(new[] { "商品名:アンティーク腕時計", "商品名:ゲームソフト 限定版" }, daAns.Confirmed);
                Assert.Equal(new[] { "出品完了" }, daAns.Messages);
                // The cancelled item keeps its imported values and stays ended, while the run
                // still goes on to the next row.
                Assert.Equal(new object[] { 3000, 5000, 5, 21, 2, true, true }, Values(Item(1001)));
                Assert.Equal(new object[] { 1500, 1800, 7, 22, 5, false, false }, Values(Item(1003)));
            }
        }

        [Fact]
        public void Relist_WithAnHourThePageDoesNotOffer_StopsTheRunAndSubmitsNothing()
        {
            using (ClsDialogAnswerer daAns = new ClsDialogAnswerer())
            {
                frmItemList frList = ImportAndCheck(0, 1);
                // Hour 24 is not offered by the page, so the whole run stops before any row,
                // including the valid second one, is submitted.
                ClsTestHelper.Field<DataGridView>(frList, "dbvItmList").Rows[0].Cells[6].Value = 24;
                ClsTestHelper.Field<CheckBox>(frList, "chkDataCheck").Checked = true;

                ClsTestHelper.Field<Button>(frList, "btnGo").PerformClick();

                Assert.Equal(new[] { "終了時間帯に設定出来ない時間です" }, daAns.Messages);
                Assert.True(m_clSite.Items.All(c => c.bEnded));
            }
        }

        [Fact]
        public void Relist_StopsDuringTheDelay_OnCancel_AndOnClosingTheWindow()
        {
            foreach (string strStop in new[] { "cancel", "close" })
            {
                // The site is restarted on each pass so that the first pass's relisting does not
                // affect the second.
                m_clSite.Stop();
                m_clSite = ClsTestHelper.StartSite();
                using (ClsDialogAnswerer daAns = new ClsDialogAnswerer())
                using (Timer tmStop = new Timer { Interval = 500 })
                {
                    frmItemList frList = ImportAndCheck(0, 2);
                    ClsTestHelper.Field<CheckBox>(frList, "chkDataCheck").Checked = true;
                    // Index 2 is a longer delay, so the 500 ms timer fires during the wait after
                    // the first row.
                    ClsTestHelper.Field<ComboBox>(frList, "CombDelay").SelectedIndex = 2;
                    // A Windows Forms timer ticks through the message loop, so this runs inside
                    // the synchronous btnGo click only while the delay pumps messages.
                    tmStop.Tick += delegate
                    {
                        // Stopping first makes the stop action happen once.
                        tmStop.Stop();
                        if (strStop == "cancel") ClsTestHelper.Field<Button>(frList, "btnCancel").PerformClick();
                        else frList.Close();
                    };
                    tmStop.Start();

                    Stopwatch swRun = Stopwatch.StartNew();
                    ClsTestHelper.Field<Button>(frList, "btnGo").PerformClick();

                    Assert.True(swRun.Elapsed.TotalSeconds < 5, strStop);
                    // A stopped run shows no completion message.
                    Assert.Empty(daAns.Messages);
                    Assert.False(Item(1001).bEnded);
                    // Only the first row was submitted before the stop, so item 1003 stays ended.
                    Assert.True(Item(1003).bEnded, strStop);
                }
            }
        }
    }
}
