/*
 * Shared setup for the tests. It selects the stub browser engine, closes leftover forms and reads
 * private fields by reflection. It also starts the local ClsCyrivelSite on a free port, routes
 * every WebRequest through it, and builds settings, the login-then-list startup and grid rows the
 * way the program does. ClsDialogAnswerer watches open forms on a timer and answers message boxes
 * and the frmOutputSubmit screen, so code that shows modal dialogs can run without a user. Tests
 * run one at a time because they share forms, the process-wide proxy and the environment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BrowserControl;
using CyrivelSite;
using Xunit;

// フォームとブラウザを使うので、テストは順に1つずつ実行します
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AucRecycleCyrivel.Tests
{
    /// <summary>
    /// テストの共通部分
    /// </summary>
    internal static class ClsTestHelper
    {
        /// <summary>
        /// テストの出力フォルダ
        /// </summary>
        public static readonly string g_strDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// WebBrowser のエンジンにスタブ(mono-webkit)を使います
        /// </summary>
        public static void UseBrowserStub()
        {
            // Nothing here clears the variable, so it stays set for the rest of the test process.
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
        }

        /// <summary>
        /// 開いているフォームをすべて閉じます(テストの後始末)
        /// </summary>
        public static void CloseForms()
        {
            // ToList copies the collection first, because closing a form removes it from
            // Application.OpenForms while the loop is still running.
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToList()) frm.Close();
        }

        /// <summary>
        /// 非公開のフィールド(フォームのコントロールなど)
        /// </summary>
        public static T Field<T>(object obj, string strName)
        {
            // GetField only finds non-public instance fields on the object's runtime type; a wrong
            // name gives null and so a NullReferenceException, and a wrong T gives an
            // InvalidCastException.
            return (T)obj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>
        /// 代役サイトを空いているポートで起動し、WebRequestのプロキシをそこへ向けます
        /// </summary>
        public static ClsCyrivelSite StartSite()
        {
            // Port 0 lets the system pick a free port; the listener is stopped right after reading
            // the number so that the site can bind that same port.
            TcpListener tlPort = new TcpListener(IPAddress.Loopback, 0);
            tlPort.Start();
            int iPort = ((IPEndPoint)tlPort.LocalEndpoint).Port;
            tlPort.Stop();
            ClsCyrivelSite clSite = new ClsCyrivelSite(Path.Combine(g_strDir, "site-data.txt"));
            clSite.Start(iPort);
            // WebRequest.DefaultWebProxy is process-wide, so every later request that uses the
            // default proxy goes to the local site, whatever host its address names.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", iPort);
            return clSite;
        }

        /// <summary>
        /// 一時フォルダの設定ファイルを使うClsXml
        /// </summary>
        public static ClsXml NewXml()
        {
            // Each call gets a new random file name in the temp folder, so tests never read each
            // other's settings; the file is only created when something saves to it.
            return new ClsXml { IniFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml") };
        }

        /// <summary>
        /// Program.Main と同じ順に、ブラウザ画面でログインしてから再出品リストを開きます(Application.Run の代わりに Show)
        /// </summary>
        public static frmItemList StartProgram(TiniFile tIni, ClsXml clXml)
        {
            frmBrw frBrw = new frmBrw();
            frBrw.Show();
            // Login runs on the browser form before the list form is built, the same order as
            // startup; Show is used instead of Application.Run so the test keeps control.
            new ClsLogin(frBrw, tIni).StartLogin();
            frmItemList frList = new frmItemList(tIni, clXml);
            frList.Show();
            return frList;
        }

        /// <summary>
        /// 代役サイトの会員で自動ログインする設定
        /// </summary>
        public static TiniFile AutoLogin(string strPass)
        {
            return new TiniFile { boAutologin = true, strUser = "seller@example.jp", strPass = strPass };
        }

        /// <summary>
        /// SetRecycleData と同じ形でグリッドに行を足します
        /// </summary>
        public static void AddRow(frmItemList frList, int iNum, int iPrice, string strJust, int iDate, int iTime, int iRetry, bool bMoba)
        {
            DataGridView dgv = Field<DataGridView>(frList, "dbvItmList");
            DataGridViewRow dbRow = new DataGridViewRow();
            dbRow.CreateCells(dgv);
            // Values by column index: 0 check box, 1 number, 2 name, 3 price as text, 4 buy-now
            // text, 5 date, 6 time, 7 empty, 8 discount, 9 retry, 10 the bMoba flag, 11 item URL.
            object[] oValues = { false, iNum, "商品" + iNum, iPrice.ToString(), strJust, iDate, iTime, null, 0, iRetry, bMoba, "http://www.cyrivel.jp/_ia_r?i=" + iNum };
            // Columns 5, 6, 8 and 9 are combo cells whose items come from the form's private
            // AddCombo methods. Filling them before the value is set keeps the value among the
            // cell's items. The array is shorter than oValues, so columns 10 and 11 are skipped by
            // the i < strFill.Length check.
            string[] strFill = { null, null, null, null, null, "AddComboItemDate", "AddComboItemTime", null, "AddComboDiscount", "AddComboRetry" };
            for (int i = 0; i < oValues.Length; i++)
            {
                if (i < strFill.Length && strFill[i] != null)
                {
                    // The AddCombo methods take the cell by ref, so the lookup has to name the
                    // by-ref parameter type; if the signature differs, GetMethod returns null and
                    // Invoke throws.
                    typeof(frmItemList).GetMethod(strFill[i], BindingFlags.NonPublic | BindingFlags.Instance, null,
                        new[] { typeof(DataGridViewComboBoxCell).MakeByRefType() }, null).Invoke(frList, new object[] { dbRow.Cells[i] });
                }
                dbRow.Cells[i].Value = oValues[i];
            }
            dgv.Rows.Add(dbRow);
        }
    }

    /// <summary>
    /// コードが開くダイアログ(MessageBox、確認画面 frmOutputSubmit)にテストが答えます
    /// </summary>
    internal sealed class ClsDialogAnswerer : IDisposable
    {
        /// <summary>
        /// A Windows Forms Timer ticks through the UI message loop, so it also fires while a modal
        /// dialog runs its own loop; that is how it can answer dialogs opened from code the test is
        /// waiting on.
        /// </summary>
        private readonly Timer m_tmCheck = new Timer { Interval = 50 };

        /// <summary>
        /// MessageBox の文言
        /// </summary>
        public readonly List<string> Messages = new List<string>();

        /// <summary>
        /// 確認画面に出た表の2列目(1行目が商品名)
        /// </summary>
        public readonly List<string> Confirmed = new List<string>();

        /// <summary>
        /// 確認画面で押すボタンの名前
        /// </summary>
        private readonly Queue<string> m_quButtons;

        /// <summary>
        /// The button names are used in order, one per confirmation screen seen; a screen that
        /// appears after the queue is empty makes Dequeue throw inside the tick handler.
        /// </summary>
        public ClsDialogAnswerer(params string[] strButtons)
        {
            m_quButtons = new Queue<string>(strButtons);
            m_tmCheck.Tick += delegate
            {
                // Only visible forms are checked, and the list is copied because clicking a button
                // or setting DialogResult can close forms during the loop.
                foreach (Form frm in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (frm is frmOutputSubmit)
                    {
                        DataGridView dgv = (DataGridView)frm.Controls.Find("dgvCheck", true)[0];
                        // Records the first row's first two cells as "name:value" before the
                        // button closes the screen.
                        Confirmed.Add(dgv.Rows[0].Cells[0].Value + ":" + dgv.Rows[0].Cells[1].Value);
                        ((Button)frm.Controls.Find(m_quButtons.Dequeue(), true)[0]).PerformClick();
                    }
                    else if (frm.GetType().Name == "MessageBoxForm")
                    {
                        // The message box is recognised by its type name and its text is read from
                        // the private field msgbox_text; setting DialogResult closes the modal box
                        // with OK.
                        Messages.Add(ClsTestHelper.Field<string>(frm, "msgbox_text"));
                        frm.DialogResult = DialogResult.OK;
                    }
                }
            };
            m_tmCheck.Start();
        }

        public void Dispose()
        {
            // Disposing the timer stops it, so no dialog is answered after the using block ends.
            m_tmCheck.Dispose();
        }
    }
}
