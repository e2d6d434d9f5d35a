/*
 * Drives the relist grid of frmItemList as a user would: editing price cells, the right-click bulk
 * menus, the check-all box, and the delay and confirmation settings saved by btnGo. Most tests
 * open the form through OpenWithRows, which adds two known rows with AddRow. Dispose closes every
 * open form after each test, since xUnit makes a new instance for each test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ComboBoxItm;
using Xunit;

namespace AucRecycleCyrivel.Tests
{
    /// <summary>
    /// 再出品リストのグリッド: セルの入力チェック、右クリックの一括変更、全部チェック、待ち時間と確認の設定
    /// </summary>
    public class GridJobTests : IDisposable
    {
        public void Dispose()
        {
            ClsTestHelper.CloseForms();
        }

        /// <summary>
        /// Program と同じく設定を渡して再出品リストを開き、行を2つ足します
        /// </summary>
        private static frmItemList OpenWithRows(out DataGridView dgv)
        {
            // A new TiniFile and a temp-file ClsXml keep the form from picking up settings saved
            // by other tests.
            frmItemList frList = new frmItemList(new TiniFile(), ClsTestHelper.NewXml());
            frList.Show();
            // Row 0 has price 1000, buy-now 1500, date 5, time 21 and retry 2; row 1 is the row
            // the bulk-menu test expects to stay unchanged.
            ClsTestHelper.AddRow(frList, 1, 1000, "1500", 5, 21, 2, false);
            ClsTestHelper.AddRow(frList, 2, 800, "", 3, 9, 0, false);
            dgv = ClsTestHelper.Field<DataGridView>(frList, "dbvItmList");
            return frList;
        }

        /// <summary>
        /// ユーザーと同じくセルを編集し、確定後の値を返します
        /// </summary>
        private static string Edit(DataGridView dgv, int iCol, string strText)
        {
            // Making the cell current, typing into the editing control and calling EndEdit runs
            // the form's cell validation the way a user's edit would.
            dgv.CurrentCell = dgv.Rows[0].Cells[iCol];
            dgv.BeginEdit(false);
            dgv.EditingControl.Text = strText;
            dgv.EndEdit();
            // Convert.ToString turns a null cell value into "", so an emptied cell compares equal
            // to "".
            return Convert.ToString(dgv.Rows[0].Cells[iCol].Value);
        }

        [Fact]
        public void EditingPriceCells_RevertsNonNumbersAndAnEmptyPrice_ButAnEmptyBuyNowStays()
        {
            DataGridView dgv;
            OpenWithRows(out dgv);

            // "abc" and an empty price both fall back to the last good value, 1000.
            Assert.Equal("1000", Edit(dgv, 3, "abc"));
            Assert.Equal("1000", Edit(dgv, 3, ""));
            Assert.Equal("1200", Edit(dgv, 3, "1200"));
            // "-5" is rejected and 1200 stays, so negative prices count as invalid.
            Assert.Equal("1200", Edit(dgv, 3, "-5"));
            // Column 4 is the buy-now price: "1,600" with a comma is rejected and 1500 stays, but
            // emptying it is accepted and gives "".
            Assert.Equal("1500", Edit(dgv, 4, "1,600"));
            Assert.Equal("", Edit(dgv, 4, ""));
        }

        [Fact]
        public void BulkMenus_ChangeOnlyTheSelectedCells()
        {
            DataGridView dgv;
            frmItemList frList = OpenWithRows(out dgv);
            dgv.ClearSelection();
            // Only row 0's price, date, time, retry and bMoba cells are selected; the menus must
            // leave row 1 alone.
            foreach (int iCol in new[] { 3, 5, 6, 9, 10 }) dgv.Rows[0].Cells[iCol].Selected = true;
            ContextMenuStrip cmPrice = ClsTestHelper.Field<ContextMenuStrip>(frList, "contMenuPrice");
            ToolStripTextBox tsPrice = ClsTestHelper.Field<ToolStripTextBox>(frList, "tStripPriceTxt");
            ToolStripMenuItem tsPriceOK = ClsTestHelper.Field<ToolStripMenuItem>(frList, "tStripPriceOK");

            cmPrice.Show(dgv, 0, 0);
            // "abc" is rejected; typing "1" then clearing the box leaves it empty, which is
            // rejected too, so the price is still 1000 before 2500 is applied.
            tsPrice.Text = "abc";
            tsPriceOK.PerformClick();
            tsPrice.Text = "1";
            tsPrice.Text = "";
            tsPriceOK.PerformClick();
            Assert.Equal("1000", dgv.Rows[0].Cells[3].Value);
            tsPrice.Text = "2500";
            tsPriceOK.PerformClick();
            cmPrice.Close();

            // From the asserts below, date index 4 gives 7, time index 9 gives 9, retry index 3
            // gives 3, and bMoba index 0 gives true.
            Menu(frList, "tStripEndDateText", 4, "tStripEndDateOK");
            Menu(frList, "tStripEndTimeText", 9, "tStripEndTimeOK");
            Menu(frList, "tStripRetryText", 3, "tStripRetryOK");
            Menu(frList, "tStripCyrivelText", 0, "tStripCyrivelOK");

            Assert.Equal(new object[] { "2500", 7, 9, 3, true }, new[] { 3, 5, 6, 9, 10 }.Select(i => dgv.Rows[0].Cells[i].Value));
            Assert.Equal(new object[] { "800", 3, 9, 0, false }, new[] { 3, 5, 6, 9, 10 }.Select(i => dgv.Rows[1].Cells[i].Value));
            // Index 1 of the same menu turns the flag back to false.
            Menu(frList, "tStripCyrivelText", 1, "tStripCyrivelOK");
            Assert.Equal(false, dgv.Rows[0].Cells[10].Value);
        }

        /// <summary>
        /// 右クリックメニューのコンボで選んで「変更を確定」
        /// </summary>
        private static void Menu(frmItemList frList, string strCombo, int iIndex, string strOK)
        {
            ClsTestHelper.Field<ToolStripComboBox>(frList, strCombo).SelectedIndex = iIndex;
            ClsTestHelper.Field<ToolStripMenuItem>(frList, strOK).PerformClick();
        }

        [Fact]
        public void CheckAll_ChecksAndUnchecksEveryRow()
        {
            DataGridView dgv;
            frmItemList frList = OpenWithRows(out dgv);
            CheckBox chkAll = ClsTestHelper.Field<CheckBox>(frList, "chkAll");

            // Setting Checked runs the form's change handler just as a click would, ticking column
            // 0 of every row.
            chkAll.Checked = true;
            Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(true, r.Cells[0].Value));
            chkAll.Checked = false;
            Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(false, r.Cells[0].Value));
        }

        [Fact]
        public void DelayAndConfirmationChoice_AreSavedByRelist_AndRestoredOnTheNextStart()
        {
            ClsXml clXml = ClsTestHelper.NewXml();
            frmItemList frList = new frmItemList(new TiniFile(), clXml);
            frList.Show();
            // Index 3 of CombDelay is the "10秒" choice; the reopened form must select the item
            // whose Value is 10.
            ClsTestHelper.Field<ComboBox>(frList, "CombDelay").SelectedIndex = 3;
            ClsTestHelper.Field<CheckBox>(frList, "chkDataCheck").Checked = true;
            // No button names are queued, so the answerer only closes message boxes during btnGo.
            using (new ClsDialogAnswerer())
            {
                ClsTestHelper.Field<Button>(frList, "btnGo").PerformClick();
            }
            frList.Close();

            TiniFile tLoad = new TiniFile();
            clXml.LoadIni(ref tLoad);
            frmItemList frNext = new frmItemList(tLoad, clXml);
            frNext.Show();
            ComboBox cbDelay = ClsTestHelper.Field<ComboBox>(frNext, "CombDelay");
            // Eight delay choices, from none to 30 seconds.
            Assert.Equal(new[] { "無し", "1秒", "5秒", "10秒", "15秒", "20秒", "25秒", "30秒" }, cbDelay.Items.Cast<ClsComboItem>().Select(c => c.DisplayName));
            Assert.Equal(10, ((ClsComboItem)cbDelay.SelectedItem).Value);
            Assert.True(ClsTestHelper.Field<CheckBox>(frNext, "chkDataCheck").Checked);

            // 7 matches none of the delay values, so the form falls back to index 0, "無し".
            tLoad.iWait = 7;
            frmItemList frOdd = new frmItemList(tLoad, clXml);
            frOdd.Show();
            Assert.Equal(0, ClsTestHelper.Field<ComboBox>(frOdd, "CombDelay").SelectedIndex);
        }
    }
}
