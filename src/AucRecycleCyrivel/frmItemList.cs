/*
 * Collects ended auction items into a grid, lets the user edit each item's relisting settings, and
 * then drives an embedded WebBrowser to fill in and submit each item's relisting form.
 * btnImport_Click loads the ended-items page in a hidden browser and takes an item number from
 * each checkbox name. SetRecycleData then reads that item's relisting page into one grid row.
 * Context-menu handlers and cell events edit the rows, and ChangeMoneyText reverts bad price text
 * to the last accepted value held in g_tStripPriceTxt. btnGo_Click runs each checked row through
 * OutPutItem and then OutPutItemCheckPage, pausing between rows for g_iWaitTime seconds as
 * measured by timWait_Tick, while Cancel and form closing stop the run through g_cBrwCtl.StopFlg.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ComboBoxItm;
using BrowserControl;
using JavaScriptClass;

namespace AucRecycleCyrivel
{
    public partial class frmItemList : Form
    {
        /// <summary>
        /// Both arguments are kept for later use. m_tIni holds the delay and data-check settings
        /// that frmItemList_Load reads and the change handlers write back, and m_clSetData saves
        /// m_tIni at the start of each relisting run.
        /// </summary>
        public frmItemList(TiniFile tIni,ClsXml clSetData)
        {
            InitializeComponent();
            m_tIni = tIni;
            m_clSetData = clSetData;
        }
        //-------------------------------------------------------
        //閉じるボタンを無効にする
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters, so only the class style bit is added and every
                // other window setting stays as the base form builds it.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x200; //CS_NOCLOSEの値
                return cp;
            }
        }
        //---------------------------------------------------------------------
        //列番号
        private const int iColPrice = 3;
        /// <summary>
        /// These indexes follow the order of Columns.AddRange in InitializeComponent: 0 is the
        /// relist checkbox, 1 the running number, 2 the title and 8 the discount column, which has
        /// no constant. Moving a column there means changing these values. User reordering changes
        /// only DisplayIndex, not these indexes.
        /// </summary>
        private const int iColJustSell = 4;
        private const int iColEndDate = 5;
        private const int iColEndTime = 6;
        private const int iColUseDiscount = 7;
        private const int iColRetry = 9;
        private const int iColMoba = 10;
        private const int iColUrl = 11;

        //フィールド
        private int g_iWaitTime = 0;                                        //待ち時間
        /// <summary>
        /// One browser helper is shared by the visible browser and every hidden browser. Each
        /// method points SetBrowser at the browser it drives before calling WaitBrowser, and
        /// StopFlg on this helper is the stop signal the relisting loops check.
        /// </summary>
        ClsBrwCtl g_cBrwCtl = new ClsBrwCtl();
        /// <summary>
        /// Set true when a between-row delay starts. timWait_Tick clears it once g_iWaitTime
        /// seconds have passed since g_DtWaitTime, and btnGo_Click spins until then.
        /// </summary>
        private bool g_bWait;                                               //待ち判定
        /// <summary>
        /// btnCancel_Click sets this together with StopFlg. This flag ends the run at a row
        /// boundary, while StopFlg breaks out of any browser wait in progress.
        /// </summary>
        private bool g_Cancel;                                                                              //キャンセルフラグ（trueのとき出力をやめる）
        /// <summary>
        /// The last price text that passed ChangeMoneyText, restored when new text fails to parse.
        /// The price menu, the buy-it-now menu and grid edits of both money columns all share it,
        /// and CellBeginEdit seeds it with the cell's old value.
        /// </summary>
        private string g_tStripPriceTxt = "";
        /// <summary>
        /// The result of the latest ChangeMoneyText call from any of those sources. The price and
        /// buy-it-now OK handlers apply their text only while it is true, so whichever source wrote
        /// last decides.
        /// </summary>
        private bool g_bKakutei;
        /// <summary>
        /// False only while contMenuPrice_Opened clears the price box, so that clearing is accepted
        /// as blank. After that, blank price text is rejected.
        /// </summary>
        private bool g_bPriceChange;
        TiniFile m_tIni = null;
        ClsXml m_clSetData = null;

        //構造体
        public struct TAucData
        {
            /// <summary>
            /// Holds the values SetRecycleData reads from one relisting page before they are copied
            /// into grid cells. A value of -1 in iPrice or iJustPrice means that price was not read
            /// or is absent.
            /// </summary>
            public int iNumber;
            public string sURL;             //URL
            public string sTitle;           //タイトル
            public int iPrice;              //価格
            public int iJustPrice;          //即決価格
            public int iEnddt;              //終了日
            public int iEndtim;             //終了時間
            public int iDiscount;           //値下げ額
            public int iRetry;              //再出品回数
            public bool bMoba;              //モバペイのみかどうか

            /// <summary>
            /// The parameter order puts moba before Discount and retry, unlike the field order, so
            /// positional calls must follow this list. SetRecycleData fills the fields one by one
            /// instead.
            /// </summary>
            public TAucData(int num,string url,string title,int price,int justprice,int enddt,int endtim,bool moba,int Discount,int retry)
            {
                this.iNumber = num;
                this.sURL = url;
                this.sTitle = title;
                this.iPrice = price;
                this.iJustPrice = justprice;
                this.iEnddt = enddt;
                this.iEndtim = endtim;
                this.bMoba = moba;
                this.iDiscount = Discount;
                this.iRetry = retry;
            }
        }

        /// <summary>
        /// The moment the current between-row delay began; timWait_Tick adds g_iWaitTime to it to
        /// find the end of the delay.
        /// </summary>
        DateTime g_DtWaitTime;


        #region メインボタンを押した後
        //---------------------------------------------------------------------
        //再出品ボタンを押したとき
        //      チェックされた行ごとに再出品ページを開いて
        //      →値入力
        //      →再出品する
        //
        private void btnGo_Click(object sender, EventArgs e)
        {
            // Clears a cancel left over from an earlier run, so only a cancel pressed during this
            // run stops it at a row boundary.
            g_Cancel = false;
            // Persists the current settings, including the delay and data-check values held in
            // m_tIni, before any browsing starts.
            m_clSetData.SaveIni(m_tIni);
            int iCount = dbvItmList.Rows.Count;
            // The import path may have left g_cBrwCtl pointing at a hidden browser, so it is
            // pointed back at the visible browser before this loop's waits.
            g_cBrwCtl.SetBrowser = this.BrwRecycle;
            for (int cnt = 0; cnt < iCount; cnt++)
            {
                //レコードデータから再出品側データに入力してサブミット
                if ((bool)dbvItmList.Rows[cnt].Cells[0].Value == true)
                {
                    //再出品ページを開く
                    this.BrwRecycle.Navigate((string)dbvItmList.Rows[cnt].Cells[iColUrl].Value);
                    // The whole run stops, with no completion message, when a relisting page does
                    // not finish loading.
                    if (!g_cBrwCtl.WaitBrowser()) return;


                    //入力
                    var errR = OutPutItem(dbvItmList.Rows[cnt], this.BrwRecycle);
                    // The confirmation step runs only when the form was filled and sent without
                    // error. A failure in OutPutItem skips it and ends the run through the switch
                    // below.
                    if (errR == ClsErrConst.ERRNUM.ERR_NOTHING) errR = OutPutItemCheckPage(dbvItmList.Rows[cnt], this.BrwRecycle);
                    // The delay starts only after a row is actually submitted. A declined
                    // confirmation (ERR_CANCEL) moves on to the next row with no pause.
                    if (errR == ClsErrConst.ERRNUM.ERR_NOTHING && g_iWaitTime != 0)
                    {
                        g_bWait = true;
                        timWait.Enabled = true;
                        g_DtWaitTime = DateTime.Now;
                    }
                    // ERR_CANCEL means the user declined the confirmation dialog, so the loop goes
                    // on to the next checked row. Any other error ends the run.
                    switch (errR)
                    {
                        case ClsErrConst.ERRNUM.ERR_NOTHING:
                        case ClsErrConst.ERRNUM.ERR_CANCEL:
                            break;
                        default:
                            return;
                    }
                    // Application.DoEvents lets timWait fire, and lets the Cancel button and the
                    // closing event run, while this handler still holds the UI thread. Example:
                    // with a 5 second delay the loop spins until the first tick after 5 seconds
                    // clears g_bWait, which can be up to half a second late at the 500 ms
                    // interval.
                    while (g_bWait && g_iWaitTime != 0)//待ち時間が経過するまで待つ
                    {
                        if (g_cBrwCtl.StopFlg == true) return;
                        Application.DoEvents();
                    }
                    // Turns the timer off between rows, so the next row's wait restarts it from a
                    // fresh start time.
                    if (g_iWaitTime != 0) timWait.Enabled = false;
                    //キャンセルチェック
                    if (g_Cancel == true) return;
                }
            }
            // Reached only when every checked row either finished or was declined, with no
            // stopping error.
            MessageBox.Show("出品完了");
        }

        /// <summary>
        /// 詳細画面を出して書き換えるかどうか聞く
        /// </summary>
        /// <param name="dataGridViewRow"></param>
        /// <param name="brwRecycle"></param>
        /// <returns></returns>
        private ClsErrConst.ERRNUM OutPutItemCheckPage(DataGridViewRow dataGridViewRow, WebBrowser BrwRecycle)
        {
            // Scans every table on the page that follows OutPutItem's submit, looking for the
            // summary table whose first cell text equals ClsCONST.STR_NAME.
            var iList = BrwRecycle.Document.GetElementsByTagName("table");
            // Starts as ERR_COM. When checking is on and no table matches, nothing is submitted
            // and btnGo_Click ends the run.
            var errR = ClsErrConst.ERRNUM.ERR_COM;
            int i = iList.Count;
            // A checked chkDataCheck means the user skips the review, so the dialog is shown only
            // when the box is unchecked.
            if (!chkDataCheck.Checked)
            {
                for (int iCnt = 0; iCnt < i; iCnt++)
                {

                    var tl = iList[iCnt];
                    var ir = tl.GetElementsByTagName("td");
                    if (ir[0].InnerText == ClsCONST.STR_NAME && !ir[0].InnerText.Contains(ClsCONST.STR_NOTOUTPUT))
                    {
                        // The matching table is passed to frmOutputSubmit for the user to review.
                        // OK continues the submit; any other dialog result returns ERR_CANCEL, so
                        // btnGo_Click moves on to the next row.
                        frmOutputSubmit fof = new frmOutputSubmit(tl);
                        var ret = fof.ShowDialog(this);
                        if (ret == DialogResult.OK) { errR = ClsErrConst.ERRNUM.ERR_NOTHING; break; }
                        else { errR = ClsErrConst.ERRNUM.ERR_CANCEL; break; }
                    }
                }
            }
            else { errR = ClsErrConst.ERRNUM.ERR_NOTHING; }
            if (errR == ClsErrConst.ERRNUM.ERR_NOTHING)
            {
                ClsMakeJavaScript.ClickFromName(ClsCONST.NAME_GO_CLICK);
                // AddIDSubmit renames the first input whose value contains STR_OUTPUT to
                // NAME_GO_CLICK. It returns false when no such input exists or the input already
                // has that name, and false gives ERR_COM here.
                var bRet = AddIDSubmit(ClsCONST.NAME_GO_CLICK, ref BrwRecycle);
                if (bRet == true)
                {
                    errR = ClsErrConst.ERRNUM.ERR_NOTHING;
                    // The submit goes to the third form on the page, chosen by position.
                    BrwRecycle.Document.Forms[2].InvokeMember("submit");

                    // Waits for the result page. Each pass waits for loading and pumps messages,
                    // and the loop ends only when the body contains ClsCONST.STR_SUCCESS, a load
                    // fails, or Cancel or closing sets StopFlg.
                    while (true)
                    {
                        if (!g_cBrwCtl.WaitBrowser())
                        {
                            errR = ClsErrConst.ERRNUM.ERR_COM;
                            break;
                        }
                        Application.DoEvents();
                        if (g_cBrwCtl.StopFlg == true)
                        {
                            errR = ClsErrConst.ERRNUM.ERR_COM;
                            return errR;
                        }
                        if (BrwRecycle.Document.Body.InnerHtml.Contains(ClsCONST.STR_SUCCESS))
                        {
                            break;
                        }
                    }
                }
                else errR = ClsErrConst.ERRNUM.ERR_COM;
            }
            return errR;
        }
        #endregion
        //---------------------------------------------------------------------
        #region 再出品ボタンを押した後
        //---------------------------------------------------------------------
        //出品関数
        private ClsErrConst.ERRNUM OutPutItem(DataGridViewRow dbvR, WebBrowser wbBrw)
        {
            HtmlDocument Htm = wbBrw.Document;
            HtmlElementCollection HtmlTgName;
            HtmlElement HtmlEle;
            var errR = ClsErrConst.ERRNUM.ERR_NOTHING;
            int iMax, iSelect, iHourCnt;
            string sRetStr;
            bool bFlg, bUseDisCountStat;

            // Points the shared helper at this browser, because the final wait loop below calls
            // WaitBrowser on it.
            g_cBrwCtl.SetBrowser = wbBrw;
            //定価
            HtmlEle = Htm.GetElementsByTagName("input").GetElementsByName(ClsCONST.NAME_PRICE)[0];
            // Price cells hold text, because the import and edit paths store strings there, so the
            // grid text goes into the first input named ClsCONST.NAME_PRICE exactly as it appears.
            HtmlEle.SetAttribute("value", dbvR.Cells[iColPrice].Value.ToString());
            //即決価格
            HtmlEle = Htm.GetElementsByTagName("input").GetElementsByName(ClsCONST.NAME_JUST)[0];
            // An empty buy-it-now cell writes an empty value into the form input.
            HtmlEle.SetAttribute("value", dbvR.Cells[iColJustSell].Value.ToString());

            //終了日
            iSelect = (int)dbvR.Cells[iColEndDate].Value;
            HtmlEle = Htm.GetElementsByTagName("select").GetElementsByName(ClsCONST.NAME_ENDDATE)[0];
            HtmlTgName = HtmlEle.GetElementsByTagName("option");
            // Options are picked by position, with the list taken to start at the 3-day entry. For
            // example, a cell value of 5 selects option index 2. AddComboItemDate and
            // tStripEndDateOK_Click both supply values from 3 to 7.
            HtmlTgName[iSelect - 3].SetAttribute("selected", "true");
            //終了時刻
            iSelect = (int)dbvR.Cells[iColEndTime].Value;
            HtmlEle = Htm.GetElementsByTagName("select").GetElementsByName(ClsCONST.NAME_ENDTIME)[0];
            HtmlTgName = HtmlEle.GetElementsByTagName("option");
            iMax = HtmlTgName.Count;
            // Unlike the end date, the hour is matched by option value, not by position. Example:
            // a cell value of 13 selects the option whose value attribute is "13", wherever it
            // sits in the list.
            for (iHourCnt = 0; iHourCnt < iMax; iHourCnt++)
            {
                if (HtmlTgName[iHourCnt].GetAttribute("value") == iSelect.ToString())
                {
                    HtmlTgName[iHourCnt].SetAttribute("selected", "true");
                    break;
                }
            }
            // Reaching iMax means no option matched. The row is abandoned with ERR_COM, which
            // stops the whole run in btnGo_Click.
            if (iHourCnt == iMax)
            {
                MessageBox.Show("終了時間帯に設定出来ない時間です");
                return ClsErrConst.ERRNUM.ERR_COM;
            }

            //値下げ額
            if (dbvR.Cells[iColUseDiscount].Value == null) bUseDisCountStat = false;
            else bUseDisCountStat = (bool)dbvR.Cells[iColUseDiscount].Value;
            // SetRecycleData never fills ColUseDiscount, so its cell stays null unless
            // tStripUseDiscountOK_Click sets it, and a null value counts as false above.
            var sDisCount = ClsMakeJavaScript.CheckOnOffFromName(bUseDisCountStat, ClsCONST.NAME_USEDISCOUNT);
            // The string ClsMakeJavaScript builds from the flag and the NAME_USEDISCOUNT name is
            // passed to Navigate on the loaded page.
            wbBrw.Navigate(sDisCount);

            //発動回数
            iSelect = (int)dbvR.Cells[iColRetry].Value;
            HtmlEle = Htm.GetElementsByTagName("select").GetElementsByName(ClsCONST.NAME_RETRY)[0];
            HtmlTgName = HtmlEle.GetElementsByTagName("option");
            iMax = HtmlTgName.Count;
            // Uses the same value search as the end time, but a retry count with no matching
            // option keeps the page's current choice and does not fail the row.
            for (iHourCnt = 0; iHourCnt < iMax; iHourCnt++)
            {
                if (HtmlTgName[iHourCnt].GetAttribute("value") == iSelect.ToString())
                {
                    HtmlTgName[iHourCnt].SetAttribute("selected", "true");
                    break;
                }
            }

            //モバペイ専用か
            bFlg = (bool)dbvR.Cells[iColMoba].Value;
            // The ColMoba cell is cast straight to bool. SetRecycleData always stores a bool
            // there, and the context menu writes true or false.
            sRetStr = ClsMakeJavaScript.CheckOnOffFromName(bFlg, ClsCONST.NAME_MOBA);
            wbBrw.Navigate(sRetStr);
            ClsMakeJavaScript.ClickFromName(ClsCONST.NAME_GO_CLICK);
            bFlg = AddIDSubmit(ClsCONST.NAME_GO_CLICK, ref wbBrw);
            bFlg = true;
            if (bFlg)//=true
            {
                errR = ClsErrConst.ERRNUM.ERR_NOTHING;
                // Only the first submit input whose value contains ClsCONST.STR_OUTPUT triggers
                // the submit, and the submit goes to the second form on the page, chosen by
                // position.
                foreach (HtmlElement i in Htm.GetElementsByTagName("input"))
                {
                    if (i.GetAttribute("type") == "submit" && i.GetAttribute("value").Contains(ClsCONST.STR_OUTPUT))
                    {
                        wbBrw.Navigate("javascript:document.forms[1].submit()");
                        break;
                    }
                }

                // The page counts as submitted once the browser URL differs from the row's
                // relisting URL. OutPutItemCheckPage then works on that new page.
                while (dbvR.Cells[iColUrl].Value.ToString() == wbBrw.Url.AbsoluteUri)
                {
                    if (!g_cBrwCtl.WaitBrowser())
                    {
                        errR = ClsErrConst.ERRNUM.ERR_COM;
                        break;
                    }
                    Application.DoEvents();
                    if (g_cBrwCtl.StopFlg == true)
                    {
                        errR = ClsErrConst.ERRNUM.ERR_COM;
                        return errR;
                    }
                }
            }
            else errR = ClsErrConst.ERRNUM.ERR_COM;
            return errR;

        }
        #endregion
        //---------------------------------------------------------------------
        //全てニチェックボタンを押した後
        // formからイベント追加
        // 表示されているレコードをすべてチェックする
        private void chkAll_CheckedChanged(object sender, System.EventArgs e)
        {
            //表示行番号の数を取得
            int iCount = dbvItmList.Rows.Count;

            // Every row is set, including rows scrolled out of view, so the box acts on the whole
            // list.
            for (int i = 0; i < iCount; i++)
            {
                dbvItmList.Rows[i].Cells[0].Value = chkAll.Checked;
            }
        }

        /// <summary>
        /// 「再出品する」ボタンの名前が指定した名前と異なる場合
        /// 指定した名前とIDで上書きしてtrueを返す
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="wbBrw"></param>
        /// <returns></returns>
        private bool AddIDSubmit(string strName, ref WebBrowser wbBrw)
        {
            HtmlElementCollection iList = wbBrw.Document.GetElementsByTagName("input");
            // Returns at the first input whose value contains STR_OUTPUT and whose name differs
            // from strName, after giving that input strName as both its name and its id.
            foreach (HtmlElement hElem in iList)
            {
                if (hElem.GetAttribute("value").Contains(ClsCONST.STR_OUTPUT) && hElem.GetAttribute("name") != strName)
                {
                    hElem.SetAttribute("name", strName);
                    hElem.SetAttribute("id", strName);
                    return true;
                }

            }
            // False covers two cases: no input matches, or the matching input already carries
            // strName.
            return false;
        }

        /// <summary>
        /// データの値出しして、DataGridViewではここで一気に初期化してDBVへ格納
        /// </summary>
        /// <param name="strurl"></param>
        /// <param name="iNumCnt"></param>
        /// <returns></returns>
        private bool SetRecycleData(string strurl, int iNumCnt,string strItmTitle)
        {
            //出品商品URLからデータ取得
            //取得データを項目に
            //項目をレコード化
            frmHiddenBrowser bBrw = new frmHiddenBrowser();
            // These defaults mean nothing has been read yet: -1 for both prices and 0 for the list
            // values. TryParse below writes 0 again when a select value cannot be parsed.
            TAucData TmpData;
            TmpData.iNumber = 0;
            TmpData.sURL = strurl;
            TmpData.sTitle = strItmTitle;
            TmpData.iPrice = -1;
            TmpData.iJustPrice = -1;
            TmpData.iEnddt = 0;
            TmpData.iEndtim = 0;
            TmpData.bMoba = false;
            TmpData.iDiscount = 0;
            TmpData.iRetry = 0;


            // Rows.Add()だけでは中に入れられないため
            DataGridViewRow dbRow = new DataGridViewRow();
            DataGridViewComboBoxCell DGCInput;

            // Show is called, with Visible forced false both before and after it, so the form's
            // browser can load pages without the form appearing.
            bBrw.Visible = false;
            bBrw.Show();
            bBrw.Visible = false;
            var wbBrw = bBrw.Browser;
            // The shared helper now follows this hidden browser, which is why btnGo_Click and
            // OutPutItem point it back before their own waits.
            g_cBrwCtl.SetBrowser = wbBrw;
            wbBrw.Navigate(strurl);
            // On a failed load the hidden form is closed, and false stops btnImport_Click's loop
            // while keeping the rows already added.
            if (!g_cBrwCtl.WaitBrowser())
            {
                bBrw.Close();
                bBrw.Dispose();
                return false;
            }
            var HtmlData = wbBrw.Document;
            HtmlElement HtmlEle;
            try
            {
                // Indexing an empty result throws, so a missing price input lands in the catch and
                // is treated as a lost login. The visible browser is sent to the same URL so the
                // user can log in there, and false ends the import.
                HtmlEle = HtmlData.GetElementsByTagName("input").GetElementsByName(ClsCONST.NAME_PRICE)[0];
            }
            catch
            {
                MessageBox.Show("ログインし直してください");
                this.BrwRecycle.Navigate(strurl);
                bBrw.Close();
                bBrw.Dispose();
                return false;
            }
            TmpData.iPrice = Int32.Parse(HtmlEle.GetAttribute("value"));

            //即決価格
            //あるときだけ（ないときは空白に）
            try
            {
                // Unlike the price, a missing or non-numeric buy-it-now value is expected here.
                // The catch leaves -1, which becomes an empty cell below.
                HtmlEle = HtmlData.GetElementsByTagName("input").GetElementsByName(ClsCONST.NAME_JUST)[0];
                TmpData.iJustPrice = Int32.Parse(HtmlEle.GetAttribute("value"));
            }
            catch
            {
                TmpData.iJustPrice = -1;
            }
            //終了日
            var strRet = g_cBrwCtl.GetSelectTagValue(HtmlData, ClsCONST.NAME_ENDDATE);
            // TryParse sets the field to 0 when the selected value is missing or not a number.
            int.TryParse(strRet, out TmpData.iEnddt);

            //終了時間
            strRet = g_cBrwCtl.GetSelectTagValue(HtmlData, ClsCONST.NAME_ENDTIME);
            int.TryParse(strRet, out TmpData.iEndtim);

            //発動回数
            strRet = g_cBrwCtl.GetSelectTagValue(HtmlData, ClsCONST.NAME_RETRY);
            int.TryParse(strRet, out TmpData.iRetry);

            //モバペイのみか
            HtmlEle = HtmlData.GetElementsByTagName("input").GetElementsByName(ClsCONST.NAME_MOBA)[0];
            TmpData.bMoba = bool.Parse(HtmlEle.GetAttribute("checked"));

            //------------
            //データグリッドビューへ出力
            //------------
            //新規行格納用
            dbRow.CreateCells(dbvItmList);

            //各Cell加工

            dbRow.Cells[0].Value = false;
            // Column 1 gets the running count from btnImport_Click, which starts at 1; it is not
            // the auction's item number.
            dbRow.Cells[1].Value = iNumCnt;
            dbRow.Cells[2].Value = TmpData.sTitle;
            dbRow.Cells[iColPrice].Value = TmpData.iPrice.ToString();//編集後の値と同じく文字列で
            // A price of 0 counts as a real price and is shown as "0"; only -1 gives an empty
            // cell.
            if(TmpData.iJustPrice >= 0)
            {
                dbRow.Cells[iColJustSell].Value = TmpData.iJustPrice.ToString();//詳細：後、0返っても大丈夫なように
            }
            else
            {
                dbRow.Cells[iColJustSell].Value = "";
            }

            // Each combo cell gets its own item list before its value is set, and the int stored
            // must equal one of those ClsComboItem values for the cell to display it.
            DGCInput = (DataGridViewComboBoxCell)dbRow.Cells[iColEndDate];
            AddComboItemDate(ref DGCInput);
            DGCInput.Value = TmpData.iEnddt;
            DGCInput = (DataGridViewComboBoxCell)dbRow.Cells[iColEndTime];
            AddComboItemTime(ref DGCInput);
            DGCInput.Value = TmpData.iEndtim;
            // Index 8 is the discount column, which has no named constant. Its value starts at 0
            // from the defaults above.
            DGCInput = (DataGridViewComboBoxCell)dbRow.Cells[8];
            AddComboDiscount(ref DGCInput);
            DGCInput.Value = TmpData.iDiscount;
            DGCInput = (DataGridViewComboBoxCell)dbRow.Cells[iColRetry];
            AddComboRetry(ref DGCInput);
            DGCInput.Value = TmpData.iRetry;
            dbRow.Cells[iColMoba].Value = TmpData.bMoba;
            dbRow.Cells[iColUrl].Value = TmpData.sURL;

            //DataGridViewに格納
            dbvItmList.Rows.Add(dbRow);
            dbRow.Dispose();
            // The hidden form is closed and disposed after each item, so every item is read in a
            // new hidden browser.
            bBrw.Close();
            bBrw.Dispose();

            return true;
        }
        //---------------------------------------------------------------------
        //管理画面Headerにあるタイトルから管理番号取得
        //さらにそこから出品タイトルへ行く
        /// <summary>
        /// チェック名からアイテム番号取得
        /// </summary>
        /// <param name="strIName"></param>
        /// <returns></returns>
        private string GetItemNumber(string strIName)
        {
            // Returns the second '_' segment. For example, a name like "x_123_y" gives "123", and
            // a name with no '_' gives "", which btnImport_Click skips.
            string[] strSp = strIName.Split('_');
            if (strSp.Length >= 2)
            {
                return strSp[1];
            }
            return "";
        }

        /// <summary>
        /// 特定アイテム番号があるタイトルを抽出
        /// </summary>
        /// <param name="strItmNum"></param>
        /// <returns></returns>
        private string GetItemTitle(string strItmNum, WebBrowser wbBrw)
        {
            HtmlElementCollection hTemp;
            // Returns the text of the first link whose href contains this prefix followed by the
            // item number. When no link matches it returns "", and the row gets an empty title.
            var strCheck = ClsCONST.HTTPPARTS_AUCTION_ITEMLINK + strItmNum;
            //タイトル取得
            hTemp = wbBrw.Document.GetElementsByTagName("a");

            foreach (HtmlElement hLink in hTemp)
            {
                var strTemp = hLink.GetAttribute("href");
                if (strTemp.Length >= 3 && strTemp.Contains(strCheck))
                {
                    return hLink.InnerText;
                }
            }
            return "";
        }
        //---------------------------------------------------------------------
        //再出品データ取得ボタン押下
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            string strurl;
            string strName;
            string strNum;
            string strItmTitle;
            // Counts the rows added, starting at 1. The same value is the number shown in column
            // 1, and if it is still 1 at the end, nothing was imported.
            int iNumCnt = 1;

            frmHiddenBrowser bBrw = new frmHiddenBrowser();

            //全チェックを解除
            chkAll.Checked = false;
            // Disabled for the length of the import and re-enabled on every exit path below.
            btnImport.Enabled = false;
            bBrw.Show();
            bBrw.Visible = false;

            HtmlElementCollection hInputList;
            bool bRet;
            var wbBrw = bBrw.Browser;
            g_cBrwCtl.SetBrowser = wbBrw;
            wbBrw.Navigate(ClsCONST.HTTP_AUCTION_ENDED_LIST);
            // If the account page fails to load, the hidden browser is closed and the import button
            // is enabled again before the method returns.
            if (!g_cBrwCtl.WaitBrowser())
            {
                bBrw.Close();
                bBrw.Dispose();
                btnImport.Enabled = true;
                return;
            }

            // Old rows are cleared only after the ended-items list loads, so a failed load keeps
            // the previous list.
            dbvItmList.Rows.Clear();
            hInputList = wbBrw.Document.GetElementsByTagName("input");
            // An empty input list shows the data error but does not return. The loop then adds
            // nothing, and the no-items message is shown as well.
            if (hInputList.Count == 0)
            {
                MessageBox.Show(ClsCONST.ERRMSG_DATAGET);
            }
            // Each checkbox input whose name holds a '_' stands for one item, and its relisting
            // URL is ClsCONST.HTTP_AUCTION_RECYCLE plus the item number. The first item
            // SetRecycleData cannot read stops the loop, so later items are not imported.
            foreach (HtmlElement ie in hInputList)
            {
                strName = ie.GetAttribute("type");
                if (strName == "checkbox")
                {
                    string strHN = ie.GetAttribute("name");
                    strNum = GetItemNumber(strHN);
                    if (strNum != "")
                    {
                        strurl = ClsCONST.HTTP_AUCTION_RECYCLE + strNum;
                        strItmTitle = GetItemTitle(strNum,wbBrw);
                        bRet = SetRecycleData(strurl,iNumCnt, strItmTitle);
                        if (!bRet) break;
                        iNumCnt++;
                    }
                }
            }
            bBrw.Close();
            bBrw.Dispose();
            // A value still equal to 1 means no row was added, whether the list was empty or the
            // first item failed.
            if (iNumCnt == 1)
            {

                MessageBox.Show("一つもアイテムが取得出来ませんでした。再出品アイテムがあるか、ログインなどを確認してください。");

            }
            btnImport.Enabled = true;
        }

        /// <summary>
        /// コンボボックスのアイテム
        /// </summary>
        /// <param name="cb"></param>
        private void AddComboItemDelay(ref ComboBox cb)
        {
            // Clearing first drops the plain strings the designer put in CombDelay. Each
            // ClsComboItem pairs a number of seconds with its label, and frmItemList_Load matches
            // the saved delay against those numbers.
            cb.Items.Clear();
            cb.ValueMember = "Value";
            cb.DisplayMember = "DisplayName";
            cb.Items.Add(new ClsComboItem(0, "無し"));
            cb.Items.Add(new ClsComboItem(1, "1秒"));
            cb.Items.Add(new ClsComboItem(5, "5秒"));
            cb.Items.Add(new ClsComboItem(10, "10秒"));
            cb.Items.Add(new ClsComboItem(15, "15秒"));
            cb.Items.Add(new ClsComboItem(20, "20秒"));
            cb.Items.Add(new ClsComboItem(25, "25秒"));
            cb.Items.Add(new ClsComboItem(30, "30秒"));
        }

        /// <summary>
        /// 終了日繰り返し処理
        /// </summary>
        /// <param name="Dc"></param>
        private void AddComboItemDate(ref DataGridViewComboBoxCell Dc)
        {
            // The values 3 to 7 are what OutPutItem turns into option positions by subtracting 3.
            Dc.Items.Clear();
            Dc.ValueMember = "Value";
            Dc.DisplayMember = "DisplayName";
            Dc.Items.Add(new ClsComboItem(3, "3日後"));
            Dc.Items.Add(new ClsComboItem(4, "4日後"));
            Dc.Items.Add(new ClsComboItem(5, "5日後"));
            Dc.Items.Add(new ClsComboItem(6, "6日後"));
            Dc.Items.Add(new ClsComboItem(7, "7日後"));
        }
        
        /// <summary>
        /// 右クリックボタンの終了日
        /// </summary>
        /// <param name="Tc"></param>
        private void AddComboItemDate(ref ToolStripComboBox Tc)
        {
            // Plain labels in the same order as the grid's date list, so tStripEndDateOK_Click
            // maps position 0 to the value 3.
            Tc.Items.Clear();
            Tc.Items.Add("3日後");
            Tc.Items.Add("4日後");
            Tc.Items.Add("5日後");
            Tc.Items.Add("6日後");
            Tc.Items.Add("7日後");
            Tc.SelectedIndex = 0;
        }
        /// <summary>
        /// 終了時間帯繰り返し処理
        /// </summary>
        /// <param name="Dc"></param>
        private void AddComboItemTime(ref DataGridViewComboBoxCell Dc)
        {
            // Each value equals its list position, from 0 to 23. tStripEndTimeOK_Click relies on
            // this, and OutPutItem matches the value against the page's option values.
            Dc.Items.Clear();
            Dc.ValueMember = "Value";
            Dc.DisplayMember = "DisplayName";
            Dc.Items.Add(new ClsComboItem(0, "0時～1時"));
            Dc.Items.Add(new ClsComboItem(1, "1時～2時"));
            Dc.Items.Add(new ClsComboItem(2, "2時～3時"));
            Dc.Items.Add(new ClsComboItem(3, "3時～4時"));
            Dc.Items.Add(new ClsComboItem(4, "4時～5時"));
            Dc.Items.Add(new ClsComboItem(5, "5時～6時"));
            Dc.Items.Add(new ClsComboItem(6, "6時～7時"));
            Dc.Items.Add(new ClsComboItem(7, "7時～8時"));
            Dc.Items.Add(new ClsComboItem(8, "8時～9時"));
            Dc.Items.Add(new ClsComboItem(9, "9時～10時"));
            Dc.Items.Add(new ClsComboItem(10, "10時～11時"));
            Dc.Items.Add(new ClsComboItem(11, "11時～12時"));
            Dc.Items.Add(new ClsComboItem(12, "12時～13時"));
            Dc.Items.Add(new ClsComboItem(13, "13時～14時"));
            Dc.Items.Add(new ClsComboItem(14, "14時～15時"));
            Dc.Items.Add(new ClsComboItem(15, "15時～16時"));
            Dc.Items.Add(new ClsComboItem(16, "16時～17時"));
            Dc.Items.Add(new ClsComboItem(17, "17時～18時"));
            Dc.Items.Add(new ClsComboItem(18, "18時～19時"));
            Dc.Items.Add(new ClsComboItem(19, "19時～20時"));
            Dc.Items.Add(new ClsComboItem(20, "20時～21時"));
            Dc.Items.Add(new ClsComboItem(21, "21時～22時"));
            Dc.Items.Add(new ClsComboItem(22, "22時～23時"));
            Dc.Items.Add(new ClsComboItem(23, "23時～0時"));
        }

        /// <summary>
        /// 右クリックボタンの終了時間帯
        /// </summary>
        /// <param name="Tc"></param>
        private void AddComboItemTime(ref ToolStripComboBox Tc)
        {
            // Same order as the grid's hour list, starting at 0, so each position equals its hour.
            Tc.Items.Clear();
            Tc.Items.Add("0時～1時");
            Tc.Items.Add("1時～2時");
            Tc.Items.Add("2時～3時");
            Tc.Items.Add("3時～4時");
            Tc.Items.Add("4時～5時");
            Tc.Items.Add("5時～6時");
            Tc.Items.Add("6時～7時");
            Tc.Items.Add("7時～8時");
            Tc.Items.Add("8時～9時");
            Tc.Items.Add("9時～10時");
            Tc.Items.Add("10時～11時");
            Tc.Items.Add("11時～12時");
            Tc.Items.Add("12時～13時");
            Tc.Items.Add("13時～14時");
            Tc.Items.Add("14時～15時");
            Tc.Items.Add("15時～16時");
            Tc.Items.Add("16時～17時");
            Tc.Items.Add("17時～18時");
            Tc.Items.Add("18時～19時");
            Tc.Items.Add("19時～20時");
            Tc.Items.Add("20時～21時");
            Tc.Items.Add("21時～22時");
            Tc.Items.Add("22時～23時");
            Tc.Items.Add("23時～0時");
            Tc.SelectedIndex = 0;

        }
        

        /// <summary>
        /// 値下げ額繰り返し処理
        /// </summary>
        /// <param name="Dc"></param>
        private void AddComboDiscount(ref DataGridViewComboBoxCell Dc)
        {
            // The values 5 and 10 match the numbers tStripDiscountOK_Click parses from the menu
            // labels after trimming '%'.
            Dc.Items.Clear();
            Dc.ValueMember = "Value";
            Dc.DisplayMember = "DisplayName";
            Dc.Items.Add(new ClsComboItem(5, "5%"));
            Dc.Items.Add(new ClsComboItem(10, "10%"));
        }

        /// <summary>
        /// 右クリックボタンの値下げ額
        /// </summary>
        /// <param name="Tc"></param>
        private void AddComboDiscount(ref ToolStripComboBox Tc)
        {
            Tc.Items.Clear();
            Tc.Items.Add("5%");
            Tc.Items.Add("10%");
            Tc.SelectedIndex = 0;
        }

        /// <summary>
        /// 再出品回数繰り返し処理
        /// </summary>
        /// <param name="Dc"></param>
        private void AddComboRetry(ref DataGridViewComboBoxCell Dc)
        {
            // The values 0 to 5 match the numbers tStripRetryOK_Click gets by trimming '回' from
            // the menu labels.
            Dc.Items.Clear();
            Dc.ValueMember = "Value";
            Dc.DisplayMember = "DisplayName";
            Dc.Items.Add(new ClsComboItem(0, "0回"));
            Dc.Items.Add(new ClsComboItem(1, "1回"));
            Dc.Items.Add(new ClsComboItem(2, "2回"));
            Dc.Items.Add(new ClsComboItem(3, "3回"));
            Dc.Items.Add(new ClsComboItem(4, "4回"));
            Dc.Items.Add(new ClsComboItem(5, "5回"));
        }
        /// <summary>
        /// 右クリックボタンの値下げ回数
        /// </summary>
        /// <param name="Tc"></param>
        private void AddComboRetry(ref ToolStripComboBox Tc)
        {
            Tc.Items.Clear();
            Tc.Items.Add("0回");
            Tc.Items.Add("1回");
            Tc.Items.Add("2回");
            Tc.Items.Add("3回");
            Tc.Items.Add("4回");
            Tc.Items.Add("5回");
            Tc.SelectedIndex = 0;
        }
        /// <summary>
        /// 右クリックボタンのモバペイ専用か
        /// </summary>
        /// <param name="Tm"></param>
        private void AddComboCyrivel(ref ToolStripComboBox Tm)
        {
            // Starts with position 0 selected, so confirming without choosing sets the ColMoba
            // flag on the selected cells.
            Tm.Items.Clear();
            Tm.Items.Add("モバペイ支払いにする");
            Tm.Items.Add("モバペイ支払いにしない");
            Tm.SelectedIndex = 0;
        }

        //---------------------------------------------------------------------
        //待ち時間を変更したとき
        private void CombDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only ClsComboItem items work here, so this relies on AddComboItemDelay having
                // replaced the designer strings. An index of -1 or a string item throws, and the
                // empty catch leaves g_iWaitTime unchanged.
                ClsComboItem Tmp = (ClsComboItem)CombDelay.Items[CombDelay.SelectedIndex];
                g_iWaitTime = Tmp.Value;
                // Stored in m_tIni at once and saved to disk when btnGo_Click calls SaveIni.
                m_tIni.iWait = g_iWaitTime;
            }
            catch
            {
            }
        }

        //---------------------------------------------------------------------
        //フォーム表示時に処理
        private void frmItemList_Load(object sender, System.EventArgs e)
        {

            //待ち時間設定
            AddComboItemDelay(ref CombDelay);
            // Position 0 is the first item the designer added, so the use-discount menu starts on
            // that choice.
            tStripUseDiscountText.SelectedIndex = 0;

            // Each menu combo is filled and set to its first entry before the form is shown.
            AddComboItemDate(ref tStripEndDateText);

            AddComboItemTime(ref tStripEndTimeText);

            AddComboDiscount(ref tStripDiscountText);

            AddComboRetry(ref tStripRetryText);

            AddComboCyrivel(ref tStripCyrivelText);

            try
            {
                int cnt = CombDelay.Items.Count;
                // Selects the entry whose seconds equal the saved m_tIni.iWait. Setting
                // SelectedIndex raises CombDelay_SelectedIndexChanged, which copies the value into
                // g_iWaitTime. Example: a saved 10 selects position 3.
                for (int i = 0; i < cnt; i++)
                {
                    ClsComboItem Tmp = (ClsComboItem)CombDelay.Items[i];
                    if (Tmp.Value == m_tIni.iWait)
                    {
                        CombDelay.SelectedIndex = i;
                        break;
                    }
                }
                // A saved delay that is not in the list, such as 7, falls back to the first entry,
                // no delay.
                if (CombDelay.SelectedIndex == -1) CombDelay.SelectedIndex = 0;
            }
            catch
            {
                // Any error while reading the setting also falls back to the first entry.
                CombDelay.SelectedIndex = 0;
            }
            try
            {
                // Setting Checked raises chkDataCheck_CheckedChanged only when the value changes,
                // and that handler writes the same value back to m_tIni.
                chkDataCheck.Checked = m_tIni.boKakunin;
            }
            catch
            {
                chkDataCheck.Checked = false;
            }
        }




        //---------------------------------------------------------------------
        //タイマの処理
        private void timWait_Tick(object sender, EventArgs e)
        {
            // Example: with g_iWaitTime at 5 and a start at t=0, the ticks from t=0.5 through
            // t=5.0 keep g_bWait true, because the deadline is not yet passed. The first tick
            // after t=5 clears it and releases btnGo_Click's loop.
            DateTime DtTmp = DateTime.Now;
            DateTime DtTmp2 = g_DtWaitTime.AddSeconds(g_iWaitTime);
            if (DtTmp2 >= DtTmp)
            {
                g_bWait = true;
                return;
            }
            g_bWait = false;
        }
        //---------------------------------------------------------------------
        //フォームを閉じるとき
        private void frmItemList_FormClosing(object sender, FormClosingEventArgs e)
        {
            //消えるときキャンセルにする
            g_cBrwCtl.StopFlg = true;
        }

        /// <summary>
        /// Sets both stop flags. StopFlg breaks any browser wait in btnGo_Click or its helpers at
        /// the next check, and g_Cancel ends the run after the current row.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            g_Cancel = true;
            g_cBrwCtl.StopFlg = true;
        }


        /// <summary>
        /// 右クリックメニュー：値段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tStripTxtPrice_TextChanged(object sender, EventArgs e)
        {
            //メニューを開いた後は空白不可
            g_bKakutei = ChangeMoneyText(this.tStripPriceTxt.TextBox, ref g_tStripPriceTxt, !g_bPriceChange);
        }
        /// <summary>
        /// メニュー展開するとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contMenuPrice_Opened(object sender, EventArgs e)
        {
            // g_bPriceChange is false while the box is cleared, so the TextChanged raised by
            // clearing accepts the blank. It turns true at the end, and from then on an empty box
            // reverts to the last accepted text.
            g_bPriceChange = false;
            // Resetting the restore text means a first invalid entry, such as "a", reverts to an
            // empty box.
            g_tStripPriceTxt = "";
            tStripPriceTxt.Text = "";
            // Until a valid price has been typed, OK does nothing.
            g_bKakutei = false;
            g_bPriceChange = true;
        }
        //値段の一括更新
        private void tStripPriceOK_Click(object sender, EventArgs e)
        {
            // Writes the box text to every row whose price cell is selected and ignores selections
            // in other columns. Each write raises CellValueChanged, where the value is checked
            // again.
            if (g_bKakutei)
            {
                int iCount = dbvItmList.Rows.Count;
                DataGridViewRow dbVR;
                for (int i = 0; i < iCount; i++)
                {
                    dbVR = dbvItmList.Rows[i];
                    if (dbVR.Cells["ColPrice"].Selected)
                    {
                        dbVR.Cells["ColPrice"].Value = tStripPriceTxt.Text;
                    }
                }
            }
        }
        /// <summary>
        /// 右クリックメニュー：即決価格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tStripTxtJustSell_TextChanged(object sender, EventArgs e)
        {
            //未入力も可能
            g_bKakutei = ChangeMoneyText(this.tStripJustSellTxt.TextBox, ref g_tStripPriceTxt, true);
        }



        private void contMenuJustSell_Opened(object sender, EventArgs e)
        {
            tStripJustSellTxt.Text = "";
            g_tStripPriceTxt = "";
            // Set after clearing, because the TextChanged raised by clearing reports the blank as
            // accepted. OK stays inactive until the user types.
            g_bKakutei = false;
        }
        private void tStripJustSellOK_Click(object sender, EventArgs e)
        {
            // A blank box is accepted once it has been edited, so OK can set the selected cells to
            // an empty buy-it-now price.
            if (g_bKakutei)
            {
                int iCount = dbvItmList.Rows.Count;
                DataGridViewRow dbVR;
                for (int i = 0; i < iCount; i++)
                {
                    dbVR = dbvItmList.Rows[i];
                    if (dbVR.Cells["ColJustSell"].Selected)
                    {
                        dbVR.Cells["ColJustSell"].Value = tStripJustSellTxt.Text;
                    }
                }
            }
        }
        /// <summary>
        /// 右クリックメニュー：終了日
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tStripEndDateOK_Click(object sender, EventArgs e)
        {
            // Example: choosing the third entry (position 2) stores 5 in each selected end-date
            // cell.
            int iCount = dbvItmList.Rows.Count;
            DataGridViewRow dbVR;
            for (int i = 0; i < iCount; i++)
            {
                dbVR = dbvItmList.Rows[i];
                if (dbVR.Cells["ColEndDate"].Selected)
                {
                    dbVR.Cells["ColEndDate"].Value = tStripEndDateText.SelectedIndex + 3;   //index・・・0から始まる
                    //初期値が3（3～7かつ0～4だから3しかない）                             //date・・・3から始まる
                }
            }
        }




        private void tStripEndTimeOK_Click(object sender, EventArgs e)
        {
            // Position equals the hour. For example, the fourteenth entry (position 13) stores 13
            // in each selected cell, which the grid shows as 13時～14時.
            int iCount = dbvItmList.Rows.Count;
            DataGridViewRow dbVR;
            for (int i = 0; i < iCount; i++)
            {
                dbVR = dbvItmList.Rows[i];
                if (dbVR.Cells["ColEndTime"].Selected)
                {
                    dbVR.Cells["ColEndTime"].Value = tStripEndTimeText.SelectedIndex;//index・・0～
                }
            }                                                                       //終了時間・・・0～
        }


        private void tStripDiscountOK_Click(object sender, EventArgs e)
        {
            int iCount = dbvItmList.Rows.Count;
            int iDisCn;
            DataGridViewRow dbVR;
            for (int i = 0; i < iCount; i++)
            {
                dbVR = dbvItmList.Rows[i];
                if (dbVR.Cells["ColDiscount"].Selected)
                {
                    // The label is parsed rather than the position: "10%" trimmed of '%' parses to
                    // 10.
                    var tmp = tStripDiscountText.Text;//描き換えられていない時に0とする
                    int.TryParse(tmp.Trim(new char[] { '%' }), out iDisCn);
                    dbVR.Cells["ColDiscount"].Value = iDisCn;
                }
            }

        }
        

        private void tStripRetryOK_Click(object sender, EventArgs e)
        {
            int iCount = dbvItmList.Rows.Count;
            int iDisCn;
            DataGridViewRow dbVR;
            for (int i = 0; i < iCount; i++)
            {
                dbVR = dbvItmList.Rows[i];
                if (dbVR.Cells["ColRetry"].Selected)
                {
                    var tmp = tStripRetryText.Text;
                    // "3回" trimmed of '回' parses to 3. Empty text gives 0, which is also a listed
                    // value.
                    int.TryParse(tmp.Trim(new char[] { '回' }), out iDisCn);
                    dbVR.Cells["ColRetry"].Value = iDisCn;
                }
            }
        }
        /// <summary>
        /// 右クリックメニュー：値下げするかどうか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tStripUseDiscountOK_Click(object sender, EventArgs e)
        {
            int iCount = dbvItmList.Rows.Count;
            DataGridViewCheckBoxCell Tmp;
            DataGridViewRow dbVR;
            for (int i = 0; i < iCount; i++)
            {
                dbVR = dbvItmList.Rows[i];
                // The cast relies on the column staying a checkbox column. Position 0, the first
                // label, stores true, and any other position, including -1 when nothing is chosen,
                // stores false.
                Tmp = (DataGridViewCheckBoxCell)dbVR.Cells["ColUseDiscount"];
                if (Tmp.Selected)
                {
                    if (tStripUseDiscountText.SelectedIndex == 0)
                    {
                        Tmp.Value = true;
                    }
                    else Tmp.Value = false;
                }
            }
        }

        /// <summary>
        /// 右クリックメニュー：モバなのかどうか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tStripCyrivelOK_Click(object sender, EventArgs e)
        {
            int iCount = dbvItmList.Rows.Count;
            DataGridViewCheckBoxCell Tmp;
            DataGridViewRow dbVR;
            for (int i = 0; i < iCount; i++)
            {
                dbVR = dbvItmList.Rows[i];
                Tmp = (DataGridViewCheckBoxCell)dbVR.Cells["ColMoba"];
                if (Tmp.Selected)
                {
                    // Index 0 turns Mobapay-only on and index 1 turns it off, following the item
                    // order set in AddComboCyrivel.
                    if (tStripCyrivelText.SelectedIndex == 0)
                    {
                        Tmp.Value = true;
                    }
                    else Tmp.Value = false;
                }
            }
            // Redraws the grid so the new checkbox states appear at once.
            dbvItmList.Refresh();

        }
        //---------------------------------------------------------------------
        //DataGridViewのところを値変更した後
        private void dbvItmList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Events for header cells carry a -1 index and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewTextBoxCell tx;

            switch (e.ColumnIndex)
            {

                // The price column rejects blank and the buy-it-now column accepts it. A rejected
                // value is replaced by g_tStripPriceTxt, which raises this event again for the
                // restored value. Example: old "1000", typed "1,000" fails uint parsing and the
                // cell goes back to "1000".
                case iColPrice:
                    tx = (DataGridViewTextBoxCell)dbvItmList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    g_bKakutei = ChangeMoneyText(tx, ref g_tStripPriceTxt, false);
                    break;
                case iColJustSell:
                    tx = (DataGridViewTextBoxCell)dbvItmList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    g_bKakutei = ChangeMoneyText(tx, ref g_tStripPriceTxt, true);
                    break;
                default:
                    break;
            }
        }
        //--------------------------------------------------------------------
        //出品金額を編集する前に処理（再出品金額と即決金額のみ
        private void dbvItmList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            switch (e.ColumnIndex)
            {
                case iColPrice:
                case iColJustSell:
                    // Saves the value before editing as the restore text, so a bad edit in either
                    // money column goes back to what the cell held. An empty buy-it-now cell gives
                    // "".
                    g_tStripPriceTxt = dbvItmList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 関数:値段をチェックする(TextBox)
        /// </summary>
        /// <param name="tBox">TextBoxコントロール</param>
        /// <param name="strMoneyTxt">チェックをして問題なかった時の文字列</param>
        /// <param name="bSpace">空白があったら良いかどうか（falseの場合空白もダメ）</param>
        private bool ChangeMoneyText(TextBox tBox, ref string strMoneyTxt, bool bSpace)
        {
            uint iTmp;
            // Accepts only text that parses as a uint. Digits, with optional surrounding spaces or
            // a leading plus, pass; "-5", "1.5" and values above uint.MaxValue fail.
            string strTmp = tBox.Text;
            //空白可能（SpaceAllow）
            if (bSpace && strTmp == "") return true;
            //数字変換できない場合は元に戻す
            //例外処理を使わない
            if (uint.TryParse(strTmp, out iTmp) == false)
            {
                // Restoring the text raises TextChanged again, and the restored value is checked
                // once more.
                tBox.Text = strMoneyTxt;
                return false;
            }
            // Only accepted text becomes the new restore value.
            strMoneyTxt = tBox.Text;
            return true;
        }

        /// <summary>
        /// 関数:値段をチェックする(DataGridView)
        /// </summary>
        /// <param name="tBox">DGVTBコントロール</param>
        /// <param name="strMoney">チェックをして問題がある時の文字列</param>
        /// <param name="bSpace">空白があったら良いかどうか（falseの場合空白もダメ）</param>
        private bool ChangeMoneyText(DataGridViewTextBoxCell tBox, ref string strMoney, bool bSpace)
        {
            uint iTmp;
            string strTmp;
            try
            {
                // A null cell value throws on ToString and is then treated as blank.
                strTmp = tBox.Value.ToString();
            }
            catch (Exception)
            {
                strTmp = "";
            }
            //空白可能（SpaceAllow）
            if (bSpace && strTmp == "")
            {
                // An accepted blank cell is set to the empty string, which OutPutItem later writes
                // as an empty form value.
                tBox.Value = "";
                return true;
            }
            //数字変換できない場合は元に戻す
            //例外処理を使わない
            if (uint.TryParse(strTmp, out iTmp) == false)
            {
                tBox.Value = strMoney;
                return false;
            }
            // The cast to string holds because the import path, the menu handlers and grid edits
            // all store text in these columns.
            strMoney = (string)tBox.Value;
            return true;
        }

        /// <summary>
        /// データの確認をチェックして
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDataCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Stored in m_tIni.boKakunin, which frmItemList_Load reads to set this box and SaveIni
            // persists at the start of a run.
            m_tIni.boKakunin = chkDataCheck.Checked;
        }
    }
}
