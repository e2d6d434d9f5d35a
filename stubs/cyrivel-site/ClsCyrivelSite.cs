// スタブ(代役): オークションサイト www.cyrivel.jp の小さな代役。本物のサイトではありません。
// HttpListener(http://+:PORT/)で待ち受け、http_proxy をここへ向けたプログラムからのプロキシ形式の要求に答えます
// (要求のURLはサイトのホスト名のまま届くので、プログラムのURLは変えずに済みます)。
// 会員1人と終了した出品を site-data.txt から読み、セッションと商品の状態はメモリに持ちます。
// ページはプログラムが送るもの・読むもの(ログイン、終了した出品 _my2、再出品 _ia_r、確認、受付、商品 _i)だけです。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace CyrivelSite
{
    /// <summary>
    /// 代役サイト
    /// </summary>
    public class ClsCyrivelSite
    {
        /// <summary>
        /// 商品
        /// </summary>
        public class ClsItem
        {
            public int iNumber;
            public string strTitle;
            public int iPrice;
            /// <summary>即決価格(無いときは-1)</summary>
            public int iJustPrice;
            public int iPeriod;
            public int iHour;
            public int iRetry;
            public bool bMoba;
            public bool bDiscount;
            /// <summary>終了した出品かどうか(再出品を受け付けるとfalse)</summary>
            public bool bEnded = true;
        }

        /// <summary>
        /// 会員のメールアドレス
        /// </summary>
        private string m_strMail;

        /// <summary>
        /// 会員のパスワード
        /// </summary>
        private string m_strPass;

        /// <summary>
        /// 商品
        /// </summary>
        private readonly List<ClsItem> m_lstItems = new List<ClsItem>();

        /// <summary>
        /// ログイン中のセッションID
        /// </summary>
        private readonly HashSet<string> m_hsSessions = new HashSet<string>();

        private HttpListener m_hlListener;

        /// <summary>
        /// 商品(状態の確認用)
        /// </summary>
        public IList<ClsItem> Items { get { return m_lstItems; } }

        /// <summary>
        /// ログイン中のセッション数
        /// </summary>
        public int SessionCount { get { lock (m_hsSessions) return m_hsSessions.Count; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strDataFile">データファイル(site-data.txt)</param>
        public ClsCyrivelSite(string strDataFile)
        {
            foreach (string strLine in File.ReadAllLines(strDataFile, Encoding.UTF8))
            {
                string[] strCols = strLine.Split('\t');
                if (strCols[0] == "account")
                {
                    m_strMail = strCols[1];
                    m_strPass = strCols[2];
                }
                else if (strCols[0] == "item")
                {
                    m_lstItems.Add(new ClsItem
                    {
                        iNumber = int.Parse(strCols[1]),
                        strTitle = strCols[2],
                        iPrice = int.Parse(strCols[3]),
                        iJustPrice = strCols[4] == "-" ? -1 : int.Parse(strCols[4]),
                        iPeriod = int.Parse(strCols[5]),
                        iHour = int.Parse(strCols[6]),
                        iRetry = int.Parse(strCols[7]),
                        bMoba = strCols[8] == "1"
                    });
                }
            }
        }

        /// <summary>
        /// 待ち受けを始めます
        /// </summary>
        /// <param name="iPort">ポート番号</param>
        public void Start(int iPort)
        {
            m_hlListener = new HttpListener();
            m_hlListener.Prefixes.Add("http://+:" + iPort + "/");
            m_hlListener.Start();
            Thread thServe = new Thread(() =>
            {
                try
                {
                    while (true) Serve(m_hlListener.GetContext());
                }
                catch (Exception) when (!m_hlListener.IsListening)
                {
                }
            });
            thServe.IsBackground = true;
            thServe.Start();
        }

        /// <summary>
        /// 待ち受けを終えます
        /// </summary>
        public void Stop()
        {
            m_hlListener.Close();
        }

        /// <summary>
        /// 1つの要求に答えます
        /// </summary>
        private void Serve(HttpListenerContext hcCtx)
        {
            HttpListenerRequest hrReq = hcCtx.Request;
            Dictionary<string, string> dicQuery = ParseForm(hrReq.Url.Query.TrimStart('?'));
            Dictionary<string, string> dicForm = new Dictionary<string, string>();
            if (hrReq.HttpMethod == "POST")
            {
                using (StreamReader sr = new StreamReader(hrReq.InputStream, Encoding.UTF8)) dicForm = ParseForm(sr.ReadToEnd());
            }
            Cookie ckSession = hrReq.Cookies["SID"];
            bool bLogin;
            lock (m_hsSessions) bLogin = ckSession != null && m_hsSessions.Contains(ckSession.Value);
            ClsItem clItem = m_lstItems.FirstOrDefault(c => dicQuery.ContainsKey("i") && c.iNumber.ToString() == dicQuery["i"]
                || dicForm.ContainsKey("i") && c.iNumber.ToString() == dicForm["i"]);
            string strHtml;
            int iStatus = 200;

            switch (hrReq.Url.AbsolutePath)
            {
                case "/":
                    if (!dicQuery.ContainsKey("login"))
                    {
                        strHtml = Page("トップ", bLogin, "<p>モバイルオークションへようこそ</p>");
                    }
                    else if (hrReq.HttpMethod == "POST" && Get(dicForm, "mail") == m_strMail && Get(dicForm, "pass") == m_strPass)
                    {
                        string strSid = Guid.NewGuid().ToString("N");
                        lock (m_hsSessions) m_hsSessions.Add(strSid);
                        hcCtx.Response.Headers.Add("Set-Cookie", "SID=" + strSid + "; path=/");
                        strHtml = Page("トップ", true, "<p>ログインしました</p>");
                    }
                    else
                    {
                        strHtml = Page("ログイン", false, (hrReq.HttpMethod == "POST" ? "<p>メールアドレスかパスワードが違います</p>" : "")
                            + "<form action=\"/?login=1\" method=\"post\">"
                            + "<input type=\"text\" name=\"mail\" id=\"mailInput\"><input type=\"password\" name=\"pass\" id=\"passInput\">"
                            + "<input type=\"submit\" name=\"login\" id=\"loginBtn\" value=\"ログイン\"></form>");
                    }
                    break;
                case "/_lo":
                    if (ckSession != null) lock (m_hsSessions) m_hsSessions.Remove(ckSession.Value);
                    strHtml = Page("トップ", false, "<p>ログアウトしました</p>");
                    break;
                case "/_my2":
                    strHtml = !bLogin ? Page("終了した出品", false, "<p>ログインしてください</p>")
                        : Page("終了した出品", true, "<form action=\"/_my2\" method=\"post\"><table>"
                            + string.Concat(m_lstItems.Where(c => c.bEnded).Select(c => "<tr><td><input type=\"checkbox\" name=\"chk_" + c.iNumber
                                + "\" value=\"1\"></td><td><a href=\"/_i?i=" + c.iNumber + "\">" + WebUtility.HtmlEncode(c.strTitle) + "</a></td><td>"
                                + c.iPrice + "円</td></tr>"))
                            + "</table></form>");
                    break;
                case "/_ia_r":
                    strHtml = !bLogin || clItem == null || !clItem.bEnded ? Page("再出品", bLogin, "<p>再出品できません。ログインしてください</p>")
                        : Page("再出品", true, RecycleForm(clItem));
                    break;
                case "/_ia_rc":
                    strHtml = !bLogin || clItem == null || !clItem.bEnded || !Valid(dicForm) ? Page("再出品", bLogin, "<p>入力内容に誤りがあります</p>")
                        : Page("再出品内容を確認", true, CheckPage(clItem, dicForm));
                    break;
                case "/_ia_rd":
                    if (!bLogin || clItem == null || !clItem.bEnded || !Valid(dicForm))
                    {
                        strHtml = Page("再出品", bLogin, "<p>再出品できません</p>");
                        break;
                    }
                    clItem.iPrice = int.Parse(dicForm["pri"]);
                    clItem.iJustPrice = Get(dicForm, "upri") == "" ? -1 : int.Parse(dicForm["upri"]);
                    clItem.iPeriod = int.Parse(dicForm["period"]);
                    clItem.iHour = int.Parse(dicForm["hour"]);
                    clItem.iRetry = int.Parse(dicForm["retry_init"]);
                    clItem.bDiscount = Get(dicForm, "discount_use") == "1";
                    clItem.bMoba = Get(dicForm, "t2") == "1";
                    clItem.bEnded = false;
                    strHtml = Page("再出品", true, "<p>再出品を受け付けました</p><p><a href=\"/_i?i=" + clItem.iNumber + "\">商品ページ</a></p>");
                    break;
                case "/_i":
                    strHtml = clItem == null ? Page("商品", bLogin, "<p>商品がありません</p>")
                        : Page("商品", bLogin, "<table>" + ItemRows(clItem.strTitle, clItem.iPrice, clItem.iJustPrice, clItem.iPeriod, clItem.iHour,
                            clItem.iRetry, clItem.bDiscount, clItem.bMoba) + "<tr><td>状態</td><td>" + (clItem.bEnded ? "終了" : "出品中") + "</td></tr></table>");
                    break;
                default:
                    iStatus = 404;
                    strHtml = Page("見つかりません", bLogin, "<p>ページが見つかりません</p>");
                    break;
            }
            byte[] bBody = Encoding.UTF8.GetBytes(strHtml);
            hcCtx.Response.StatusCode = iStatus;
            hcCtx.Response.ContentType = "text/html; charset=utf-8";
            hcCtx.Response.ContentLength64 = bBody.Length;
            hcCtx.Response.OutputStream.Write(bBody, 0, bBody.Length);
            hcCtx.Response.Close();
        }

        /// <summary>
        /// 再出品フォーム(document.forms[1])
        /// </summary>
        private static string RecycleForm(ClsItem clItem)
        {
            return "<form action=\"/_ia_rc\" method=\"post\"><input type=\"hidden\" name=\"i\" value=\"" + clItem.iNumber + "\"><table>"
                + "<tr><td>商品名</td><td>" + WebUtility.HtmlEncode(clItem.strTitle) + "</td></tr>"
                + "<tr><td>価格</td><td><input type=\"text\" name=\"pri\" value=\"" + clItem.iPrice + "\"></td></tr>"
                + "<tr><td>即決価格</td><td><input type=\"text\" name=\"upri\" value=\"" + (clItem.iJustPrice < 0 ? "" : clItem.iJustPrice.ToString()) + "\"></td></tr>"
                + "<tr><td>終了日</td><td>" + Select("period", 3, 7, clItem.iPeriod, "日後") + "</td></tr>"
                + "<tr><td>終了時間</td><td>" + Select("hour", 0, 23, clItem.iHour, "時台") + "</td></tr>"
                + "<tr><td>自動再出品</td><td>" + Select("retry_init", 0, 5, clItem.iRetry, "回") + "</td></tr>"
                + "<tr><td>値下げ交渉</td><td><input type=\"checkbox\" name=\"discount_use\" value=\"1\"" + (clItem.bDiscount ? " checked" : "") + "></td></tr>"
                + "<tr><td>モバペイのみ</td><td><input type=\"checkbox\" name=\"t2\" value=\"1\"" + (clItem.bMoba ? " checked" : "") + "></td></tr>"
                + "</table><input type=\"submit\" name=\"execute_button\" value=\"再出品する\"></form>";
        }

        /// <summary>
        /// 確認ページ: 送られた値の表と、それを受付へ送るフォーム(document.forms[2])
        /// </summary>
        private static string CheckPage(ClsItem clItem, Dictionary<string, string> dicForm)
        {
            string strUpri = Get(dicForm, "upri");
            return "<table><tr><td>再出品内容を確認</td></tr></table><table>"
                + ItemRows(clItem.strTitle, int.Parse(dicForm["pri"]), strUpri == "" ? -1 : int.Parse(strUpri), int.Parse(dicForm["period"]),
                    int.Parse(dicForm["hour"]), int.Parse(dicForm["retry_init"]), Get(dicForm, "discount_use") == "1", Get(dicForm, "t2") == "1")
                + "</table><form action=\"/_ia_r\" method=\"get\"><input type=\"hidden\" name=\"i\" value=\"" + clItem.iNumber + "\">"
                + "<input type=\"submit\" value=\"内容を修正する\"></form><form action=\"/_ia_rd\" method=\"post\">"
                + string.Concat(new[] { "i", "pri", "upri", "period", "hour", "retry_init", "discount_use", "t2" }.Select(s =>
                    "<input type=\"hidden\" name=\"" + s + "\" value=\"" + WebUtility.HtmlEncode(Get(dicForm, s)) + "\">"))
                + "<input type=\"submit\" name=\"submit_button\" value=\"この内容で再出品する\"></form>";
        }

        /// <summary>
        /// 商品の値の表の行(先頭のセルは 商品名)
        /// </summary>
        private static string ItemRows(string strTitle, int iPrice, int iJustPrice, int iPeriod, int iHour, int iRetry, bool bDiscount, bool bMoba)
        {
            return "<tr><td>商品名</td><td>" + WebUtility.HtmlEncode(strTitle) + "</td></tr>"
                + "<tr><td>価格</td><td>" + iPrice + "円</td></tr>"
                + "<tr><td>即決価格</td><td>" + (iJustPrice < 0 ? "なし" : iJustPrice + "円") + "</td></tr>"
                + "<tr><td>終了日</td><td>" + iPeriod + "日後</td></tr>"
                + "<tr><td>終了時間</td><td>" + iHour + "時台</td></tr>"
                + "<tr><td>自動再出品</td><td>" + iRetry + "回</td></tr>"
                + "<tr><td>値下げ交渉</td><td>" + (bDiscount ? "する" : "しない") + "</td></tr>"
                + "<tr><td>モバペイのみ</td><td>" + (bMoba ? "はい" : "いいえ") + "</td></tr>";
        }

        /// <summary>
        /// 再出品の値が正しいか(価格は数字、即決価格は空か数字、終了日3～7、終了時間0～23、自動再出品0～5)
        /// </summary>
        private static bool Valid(Dictionary<string, string> dicForm)
        {
            int iTmp;
            return uint.TryParse(Get(dicForm, "pri"), out uint uTmp) && (Get(dicForm, "upri") == "" || uint.TryParse(dicForm["upri"], out uTmp))
                && int.TryParse(Get(dicForm, "period"), out iTmp) && iTmp >= 3 && iTmp <= 7
                && int.TryParse(Get(dicForm, "hour"), out iTmp) && iTmp >= 0 && iTmp <= 23
                && int.TryParse(Get(dicForm, "retry_init"), out iTmp) && iTmp >= 0 && iTmp <= 5;
        }

        /// <summary>
        /// select(値 iFrom～iTo、iSelectedを選択)
        /// </summary>
        private static string Select(string strName, int iFrom, int iTo, int iSelected, string strUnit)
        {
            return "<select name=\"" + strName + "\">" + string.Concat(Enumerable.Range(iFrom, iTo - iFrom + 1).Select(i =>
                "<option value=\"" + i + "\"" + (i == iSelected ? " selected" : "") + ">" + i + strUnit + "</option>")) + "</select>";
        }

        /// <summary>
        /// 共通の枠。先頭に検索フォーム(document.forms[0])があります
        /// </summary>
        private static string Page(string strTitle, bool bLogin, string strBody)
        {
            return "<html><head><meta charset=\"utf-8\"><title>" + strTitle + "</title></head><body>"
                + "<form action=\"/\" method=\"get\"><input type=\"text\" name=\"q\"><input type=\"submit\" value=\"検索\"></form>"
                + (bLogin ? "<a href=\"/_lo?_SRC=top_lgot\">ログアウト</a>" : "<a href=\"/?login=1&amp;_SRC=head_lgin\">ログイン</a>")
                + "<h1>" + strTitle + "</h1>" + strBody + "</body></html>";
        }

        /// <summary>
        /// application/x-www-form-urlencoded を読みます
        /// </summary>
        private static Dictionary<string, string> ParseForm(string strData)
        {
            Dictionary<string, string> dicRet = new Dictionary<string, string>();
            foreach (string strPair in strData.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] strKv = strPair.Split(new[] { '=' }, 2);
                dicRet[WebUtility.UrlDecode(strKv[0])] = strKv.Length > 1 ? WebUtility.UrlDecode(strKv[1]) : "";
            }
            return dicRet;
        }

        private static string Get(Dictionary<string, string> dic, string strKey)
        {
            string strRet;
            return dic.TryGetValue(strKey, out strRet) ? strRet : "";
        }

        /// <summary>
        /// 代役サイトを起動します。引数: [ポート番号(既定 8089)] [データファイル]
        /// </summary>
        static void Main(string[] args)
        {
            int iPort = args.Length > 0 ? int.Parse(args[0]) : 8089;
            string strData = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site-data.txt");
            new ClsCyrivelSite(strData).Start(iPort);
            Console.WriteLine("cyrivel-site: http://127.0.0.1:" + iPort + "/ (http_proxy をここに向けてください)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
