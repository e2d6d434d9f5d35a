// スタブ(代役): 画面を描かないブラウザエンジン。本物のブラウザエンジンではありません。
// Mono の System.Windows.Forms.WebBrowser は環境変数 MONO_BROWSER_ENGINE=webkit のとき、
// アセンブリ mono-webkit の Mono.WebKit.WebBrowser をエンジンとして読み込みます(この機械には
// Mono のエンジンが無く、WebBrowser が読み込みを終えないため)。
// ページは WebRequest で取得し(プロキシは http_proxy に従う)、HtmlAgilityPack で解析して、
// このプロジェクトが HtmlDocument / HtmlElement から使う DOM だけを返します。
// JavaScript は実行しません。プロジェクトが使う決まった形のスクリプトだけを解釈します。
using System;
using System.IO;
using System.Net;
using System.Text;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    /// <summary>
    /// 描画しないブラウザエンジン
    /// </summary>
    public class WebBrowser : IWebBrowser, INavigation
    {
        /// <summary>
        /// プロセス内のすべてのブラウザで共有するクッキー(表示用ブラウザのログインを隠しブラウザでも使う)
        /// </summary>
        private static readonly CookieContainer g_ccCookie = new CookieContainer();

        /// <summary>
        /// 表示中のページ
        /// </summary>
        private ClsDomDocument m_docPage;

        #region IWebBrowser

        /// <summary>
        /// Unlike a real engine, which creates its view inside the given window handle at the given
        /// size, this stub ignores all three arguments, creates nothing and always reports success.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height) { return true; }
        public void Shutdown() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public bool Initialized { get { return true; } }
        public IDocument Document { get { return m_docPage; } }
        public INavigation Navigation { get { return this; } }

        public IWindow Window => throw new NotSupportedException();
        public bool Offline { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        /// <summary>
        /// ExecuteScript always throws here, where a real engine runs the script in the page; in
        /// this stub only javascript: addresses passed to Go are interpreted, and only by
        /// ClsDomDocument.RunScript.
        /// </summary>
        public void ExecuteScript(string script) => throw new NotSupportedException();
        public void Render(byte[] data) => throw new NotSupportedException();
        public void Render(string html) => throw new NotSupportedException();
        public void Render(string html, string uri, string contentType) => throw new NotSupportedException();

#pragma warning disable 67
        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;
#pragma warning restore 67
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;

        #endregion

        #region INavigation

        /// <summary>
        /// URLを開きます。javascript: はページ上で解釈し、新しいページを開かなければ今のページで読み込み完了とします
        /// </summary>
        /// <param name="url"></param>
        public void Go(string url)
        {
            if (!url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
            {
                Request(url, null);
                return;
            }
            if (m_docPage != null && m_docPage.RunScript(url.Substring("javascript:".Length))) return;
            Reload();
        }

        /// <summary>
        /// Mono の WebBrowser は再描画(Control.Refresh)のたびにここを呼ぶので、ページは取り直さず
        /// 今のページの読み込み完了だけを知らせます
        /// </summary>
        public void Reload(ReloadOption option)
        {
            // A real engine fetches the page again on reload; this stub sends no request and only
            // raises the start, commit and finish events again for the current address, so
            // m_docPage keeps the same document object.
            string strUrl = m_docPage == null ? "about:blank" : m_docPage.Url;
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(strUrl, ""));
            Loaded(strUrl);
        }

        public void Reload()
        {
            Reload(ReloadOption.None);
        }

        public void Go(string url, LoadFlags flags) => throw new NotSupportedException();
        public void Go(int index) => throw new NotSupportedException();
        public void Go(int index, bool relative) => throw new NotSupportedException();
        public bool Back() => throw new NotSupportedException();
        public bool Forward() => throw new NotSupportedException();
        public void Home() => throw new NotSupportedException();
        public void Stop() => throw new NotSupportedException();
        public bool CanGoBack => throw new NotSupportedException();
        public bool CanGoForward => throw new NotSupportedException();
        public int HistoryCount => throw new NotSupportedException();

        #endregion

        /// <summary>
        /// ページを取得して表示中のページにします。取得できないときは短いエラーページになります
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="strPost">POSTする本文(application/x-www-form-urlencoded)、GETのときはnull</param>
        internal void Request(string url, string strPost)
        {
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, ""));
            string strHtml;
            try
            {
                WebRequest wrReq = WebRequest.Create(url);
                HttpWebRequest hwReq = wrReq as HttpWebRequest;
                if (hwReq != null) hwReq.CookieContainer = g_ccCookie;
                if (strPost != null)
                {
                    byte[] bBody = Encoding.UTF8.GetBytes(strPost);
                    wrReq.Method = "POST";
                    wrReq.ContentType = "application/x-www-form-urlencoded";
                    using (Stream st = wrReq.GetRequestStream()) st.Write(bBody, 0, bBody.Length);
                }
                strHtml = ReadPage(wrReq.GetResponse(), ref url);
            }
            catch (WebException ex) when (ex.Response != null)
            {
                strHtml = ReadPage(ex.Response, ref url);
            }
            catch (System.Exception ex)
            {
                strHtml = "<html><head><title>ページを表示できません</title></head><body><h1>ページを表示できません</h1><p>"
                    + WebUtility.HtmlEncode(url) + "</p><p>" + WebUtility.HtmlEncode(ex.Message) + "</p></body></html>";
            }
            m_docPage = new ClsDomDocument(this, url, strHtml);
            Loaded(url);
        }

        /// <summary>
        /// 応答の本文(UTF-8)を読み、リダイレクト後のURLを返します
        /// </summary>
        private static string ReadPage(WebResponse wrRes, ref string url)
        {
            using (wrRes)
            using (StreamReader sr = new StreamReader(wrRes.GetResponseStream(), Encoding.UTF8))
            {
                url = wrRes.ResponseUri.AbsoluteUri;
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// 読み込み完了を知らせます
        /// </summary>
        private void Loaded(string url)
        {
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
        }
    }
}
