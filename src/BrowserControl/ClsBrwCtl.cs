/*
 * Blocks until a WebBrowser finishes loading while keeping the UI responsive, with a stop flag
 * that aborts the wait. The browser is set through the constructor or the SetBrowser setter, and
 * both clear the flag. WaitBrowser pumps messages with Application.DoEvents until the browser is
 * idle and Complete, and returns false if the flag was set. GetSelectTagValue reads the selected
 * option of a named select element.
 */
using System.Windows.Forms;

namespace BrowserControl
{/// <summary>
 /// ブラウザをコントロールするクラス
 /// </summary>
    public class ClsBrwCtl
    {
        /// <summary>
        /// WebBrowser
        /// </summary>
        private WebBrowser g_wbBrow = new WebBrowser();

        /// <summary>
        /// 中断フラグ
        /// </summary>
        private bool m_bFlgStop = false;

        public WebBrowser SetBrowser
        {
            set { 
                g_wbBrow = value;
                m_bFlgStop = false;
            }
        }

        /// <summary>
        /// 処理の中断
        /// </summary>
        public bool StopFlg
        {
            get { return m_bFlgStop; }
            set { m_bFlgStop=value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wbBrowser"></param>
        public ClsBrwCtl(WebBrowser wbBrowser)
        {
            g_wbBrow = wbBrowser;
            m_bFlgStop = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsBrwCtl()
        {
            m_bFlgStop = false;
        }

        /// <summary>
        /// Selectタグの選択項目を取得
        /// </summary>
        /// <param name="htmlDoc"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public string GetSelectTagValue(HtmlDocument htmlDoc, string strName)
        {
            // This takes the first select with that name; if there is none, the lookup throws.
            HtmlElementCollection Elements = htmlDoc.GetElementsByTagName("select").GetElementsByName(strName)[0].GetElementsByTagName("option");
            foreach (HtmlElement element in Elements)
            {
                // bool.Parse expects the attribute text to be True or False and throws otherwise;
                // options are scanned in order and the first selected one wins, and an empty
                // string comes back when none is selected.
                bool bSelected = bool.Parse(element.GetAttribute("selected"));
                if (bSelected)
                {
                    return element.GetAttribute("value");
                }
            }
            return "";
        }

        /// <summary>
        /// ブラウザが読み込みを完了するまで待機
        /// </summary>
        public bool WaitBrowser()
        {
            // DoEvents lets the browser advance its ReadyState while this loop runs on the UI
            // thread, and lets event handlers set the stop flag, which is checked after each pump.
            while (g_wbBrow.IsBusy || g_wbBrow.ReadyState != WebBrowserReadyState.Complete)
            {
                //データ待機
                Application.DoEvents();

                //中断
                if (m_bFlgStop == true) {
                    break;
                }

            }

            //中断時は、falseを帰す
            if (m_bFlgStop == true) {
                // The flag stays set after an abort, so later waits also return false until
                // StopFlg or SetBrowser clears it.
                return false;
            }

            return true;
        }
    }
}
