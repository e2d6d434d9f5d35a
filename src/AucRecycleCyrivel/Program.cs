/*
 * Reads the settings into a TiniFile through ClsXml, shows a frmBrw and hands it with those
 * settings to ClsLogin.StartLogin, then runs frmItemList as the main window on the same TiniFile
 * and ClsXml, so loading must come first.
 */
using System;
using System.Windows.Forms;
using BrowserControl;

namespace AucRecycleCyrivel
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// 設定読み込み → ブラウザ表示・ログイン → 再出品リスト
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            TiniFile tIni = new TiniFile();
            ClsXml clXml = new ClsXml();
            clXml.IniFileName = ClsCONST.PATH_SETTING;
            clXml.LoadIni(ref tIni);

            frmBrw frBrw = new frmBrw();
            frBrw.Show();
            new ClsLogin(frBrw, tIni).StartLogin();

            Application.Run(new frmItemList(tIni, clXml));
        }
    }
}
