/*
 * Logs in through the WebBrowser of a browser form, with page waits handled by a ClsBrwCtl bound
 * to that same browser. StartLogin branches on the settings' auto-login flag. The manual path only
 * loads the login page and leaves input to the user. The automatic path logs out, loads the login
 * page, fills in the mail and password from the settings and clicks the login button. An exception
 * or an interrupted wait makes it return false.
 */
using System;
using BrowserControl;
using System.Windows.Forms;

namespace AucRecycleCyrivel
{
    /// <summary>
    /// ログインクラス
    /// </summary>
    public class ClsLogin
    {
        /// <summary>
        /// ブラウザオブジェクト
        /// </summary>
        private ClsBrwCtl m_clBrwCtrl = new ClsBrwCtl();

        /// <summary>
        /// ブラウザフォーム
        /// </summary>
        private frmBrw m_frBrw;

        /// <summary>
        /// ブラウザ
        /// </summary>
        private WebBrowser m_webBr;

        /// <summary>
        /// 設定ファイル
        /// </summary>
        private TiniFile m_stInit;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="frBrw"></param>
        /// <param name="stIni"></param>
        public ClsLogin(frmBrw frBrw, TiniFile stIni)
        {
            m_frBrw = frBrw;
            m_webBr = m_frBrw.Browser;
            m_clBrwCtrl.SetBrowser = m_webBr;
            m_stInit = stIni;
        }
       

        /// <summary>
        /// ログインします
        /// </summary>
        /// <returns></returns>
        public bool StartLogin()
        {
            bool bRet;

            try
            {
                if (!m_stInit.boAutologin)
                {
                    //手動ログイン

                    //一度、ログインページに移動(パスワードを隠すように)
                    m_webBr.Navigate(ClsCONST.HTTP_AUCTION_LGIN);
                    bRet = m_clBrwCtrl.WaitBrowser();

                    //ログイン画面に戻します
                    if (bRet)
                    {
                        // The first wait's result decides whether this second navigation runs; it
                        // is not waited on, so the method returns as soon as the load starts.
                        m_webBr.Navigate(ClsCONST.HTTP_AUCTION_LGIN);
                    }
                }
                else
                {
                    //自動ログイン

                    //一度ログアウト処理をして、トップページに戻る
                    m_webBr.Navigate(ClsCONST.HTTP_AUCTION_LGOUT);
                    // A false wait here means the stop flag was set, and every later step is
                    // skipped.
                    bRet = m_clBrwCtrl.WaitBrowser();

                    //ログイン
                    if (bRet)
                    {
                        m_webBr.Navigate(ClsCONST.HTTP_AUCTION_LGIN);
                        bRet = m_clBrwCtrl.WaitBrowser();
                    }
                    
                    //設定
                    if (bRet)
                    {
                        // The elements are looked up by id with the NAME_ constants; a missing
                        // element makes GetElementById return null, and the following call throws
                        // into the catch.
                        HtmlElement heLogin = m_webBr.Document.GetElementById(ClsCONST.NAME_MAIL);
                        heLogin.SetAttribute("value", m_stInit.strUser);

                        heLogin = m_webBr.Document.GetElementById(ClsCONST.NAME_PASS);
                        heLogin.SetAttribute("value", m_stInit.strPass);

                        heLogin = m_webBr.Document.GetElementById(ClsCONST.NAME_BTN_LOGIN);
                        // The click is not waited on, so true means only that the form was
                        // submitted, not that login succeeded.
                        heLogin.InvokeMember("click");

                    }                   
                    }
            }
            catch(Exception){
                bRet = false;
            }

            return bRet;
        }
    }
}
