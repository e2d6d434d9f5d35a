using System.Windows.Forms;
namespace AucRecycleCyrivel
{
    partial class frmItemList
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.ComboBox CombDelay;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timWait;
        private System.Windows.Forms.ContextMenuStrip contMenuPrice;
        private ToolStripTextBox tStripPriceTxt;
        private System.Windows.Forms.ContextMenuStrip contMenuJustSell;
        private ToolStripTextBox tStripJustSellTxt;
        private System.Windows.Forms.ToolStripMenuItem tStripPriceOK;
        private System.Windows.Forms.ToolStripMenuItem tStripJustSellOK;
        private ContextMenuStrip contMenuEndDate;
        private ToolStripComboBox tStripEndDateText;
        private ToolStripMenuItem tStripEndDateOK;
        private ContextMenuStrip contMenuEndTime;
        private ToolStripComboBox tStripEndTimeText;
        private ToolStripMenuItem tStripEndTimeOK;
        private ContextMenuStrip contMenuDiscount;
        private ToolStripComboBox tStripDiscountText;
        private ToolStripMenuItem tStripDiscountOK;
        private ContextMenuStrip contMenuRetry;
        private ToolStripComboBox tStripRetryText;
        private ToolStripMenuItem tStripRetryOK;
        private DataGridView dbvItmList;
        private ContextMenuStrip contMenuUseDiscount;
        private ToolStripComboBox tStripUseDiscountText;
        private ToolStripMenuItem tStripUseDiscountOK;
        private CheckBox chkDataCheck;
        private WebBrowser BrwRecycle;
        private ContextMenuStrip contMenuMobapay;
        private ToolStripMenuItem tStripCyrivelOK;
        private ToolStripComboBox tStripCyrivelText;

        private DataGridViewCheckBoxColumn ColOutputChk;
        private DataGridViewTextBoxColumn ColNum;
        private DataGridViewTextBoxColumn ColTitle;
        private DataGridViewTextBoxColumn ColPrice;
        private DataGridViewTextBoxColumn ColJustSell;
        private DataGridViewComboBoxColumn ColEndDate;
        private DataGridViewComboBoxColumn ColEndTime;
        private DataGridViewCheckBoxColumn ColUseDiscount;
        private DataGridViewComboBoxColumn ColDiscount;
        private DataGridViewComboBoxColumn ColRetry;
        private DataGridViewCheckBoxColumn ColMoba;
        private DataGridViewTextBoxColumn ColUrl;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dbvItmList = new System.Windows.Forms.DataGridView();
            this.ColOutputChk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contMenuPrice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripPriceTxt = new System.Windows.Forms.ToolStripTextBox();
            this.tStripPriceOK = new System.Windows.Forms.ToolStripMenuItem();
            this.ColJustSell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contMenuJustSell = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripJustSellTxt = new System.Windows.Forms.ToolStripTextBox();
            this.tStripJustSellOK = new System.Windows.Forms.ToolStripMenuItem();
            this.ColEndDate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.contMenuEndDate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripEndDateText = new System.Windows.Forms.ToolStripComboBox();
            this.tStripEndDateOK = new System.Windows.Forms.ToolStripMenuItem();
            this.ColEndTime = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.contMenuEndTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripEndTimeText = new System.Windows.Forms.ToolStripComboBox();
            this.tStripEndTimeOK = new System.Windows.Forms.ToolStripMenuItem();
            this.ColUseDiscount = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contMenuUseDiscount = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripUseDiscountText = new System.Windows.Forms.ToolStripComboBox();
            this.tStripUseDiscountOK = new System.Windows.Forms.ToolStripMenuItem();
            this.ColDiscount = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.contMenuDiscount = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripDiscountText = new System.Windows.Forms.ToolStripComboBox();
            this.tStripDiscountOK = new System.Windows.Forms.ToolStripMenuItem();
            this.ColRetry = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.contMenuRetry = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripRetryText = new System.Windows.Forms.ToolStripComboBox();
            this.tStripRetryOK = new System.Windows.Forms.ToolStripMenuItem();
            this.ColMoba = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contMenuMobapay = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripCyrivelText = new System.Windows.Forms.ToolStripComboBox();
            this.tStripCyrivelOK = new System.Windows.Forms.ToolStripMenuItem();
            this.ColUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrwRecycle = new System.Windows.Forms.WebBrowser();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkDataCheck = new System.Windows.Forms.CheckBox();
            this.CombDelay = new System.Windows.Forms.ComboBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.timWait = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbvItmList)).BeginInit();
            this.contMenuPrice.SuspendLayout();
            this.contMenuJustSell.SuspendLayout();
            this.contMenuEndDate.SuspendLayout();
            this.contMenuEndTime.SuspendLayout();
            this.contMenuUseDiscount.SuspendLayout();
            this.contMenuDiscount.SuspendLayout();
            this.contMenuRetry.SuspendLayout();
            this.contMenuMobapay.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dbvItmList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.BrwRecycle);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(1006, 496);
            this.splitContainer1.SplitterDistance = 139;
            this.splitContainer1.TabIndex = 0;
            // 
            // dbvItmList
            // 
            this.dbvItmList.AllowUserToAddRows = false;
            this.dbvItmList.AllowUserToDeleteRows = false;
            this.dbvItmList.AllowUserToOrderColumns = true;
            this.dbvItmList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dbvItmList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColOutputChk,
            this.ColNum,
            this.ColTitle,
            this.ColPrice,
            this.ColJustSell,
            this.ColEndDate,
            this.ColEndTime,
            this.ColUseDiscount,
            this.ColDiscount,
            this.ColRetry,
            this.ColMoba,
            this.ColUrl});
            this.dbvItmList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbvItmList.Location = new System.Drawing.Point(0, 0);
            this.dbvItmList.Name = "dbvItmList";
            this.dbvItmList.RowHeadersVisible = false;
            this.dbvItmList.RowTemplate.Height = 21;
            this.dbvItmList.Size = new System.Drawing.Size(1006, 139);
            this.dbvItmList.TabIndex = 0;
            this.dbvItmList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dbvItmList_CellBeginEdit);
            this.dbvItmList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbvItmList_CellValueChanged);
            // 
            // ColOutputChk
            // 
            this.ColOutputChk.HeaderText = "出品";
            this.ColOutputChk.Name = "ColOutputChk";
            this.ColOutputChk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColOutputChk.Width = 40;
            // 
            // ColNum
            // 
            this.ColNum.HeaderText = "番号";
            this.ColNum.Name = "ColNum";
            this.ColNum.Width = 60;
            // 
            // ColTitle
            // 
            this.ColTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColTitle.HeaderText = "タイトル";
            this.ColTitle.Name = "ColTitle";
            this.ColTitle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColPrice
            // 
            this.ColPrice.ContextMenuStrip = this.contMenuPrice;
            this.ColPrice.HeaderText = "価格";
            this.ColPrice.Name = "ColPrice";
            this.ColPrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // contMenuPrice
            // 
            this.contMenuPrice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripPriceTxt,
            this.tStripPriceOK});
            this.contMenuPrice.Name = "contMenuPrice";
            this.contMenuPrice.ShowImageMargin = false;
            this.contMenuPrice.Size = new System.Drawing.Size(136, 53);
            this.contMenuPrice.Opened += new System.EventHandler(this.contMenuPrice_Opened);
            // 
            // tStripPriceTxt
            // 
            this.tStripPriceTxt.Name = "tStripPriceTxt";
            this.tStripPriceTxt.Size = new System.Drawing.Size(100, 25);
            this.tStripPriceTxt.ToolTipText = "金額を入力してください";
            this.tStripPriceTxt.TextChanged += new System.EventHandler(this.tStripTxtPrice_TextChanged);
            // 
            // tStripPriceOK
            // 
            this.tStripPriceOK.Name = "tStripPriceOK";
            this.tStripPriceOK.Size = new System.Drawing.Size(135, 22);
            this.tStripPriceOK.Text = "変更を確定";
            this.tStripPriceOK.Click += new System.EventHandler(this.tStripPriceOK_Click);
            // 
            // ColJustSell
            // 
            this.ColJustSell.ContextMenuStrip = this.contMenuJustSell;
            this.ColJustSell.HeaderText = "即決価格";
            this.ColJustSell.Name = "ColJustSell";
            this.ColJustSell.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // contMenuJustSell
            // 
            this.contMenuJustSell.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripJustSellTxt,
            this.tStripJustSellOK});
            this.contMenuJustSell.Name = "contMenuJustSell";
            this.contMenuJustSell.ShowImageMargin = false;
            this.contMenuJustSell.Size = new System.Drawing.Size(136, 53);
            this.contMenuJustSell.Opened += new System.EventHandler(this.contMenuJustSell_Opened);
            // 
            // tStripJustSellTxt
            // 
            this.tStripJustSellTxt.Name = "tStripJustSellTxt";
            this.tStripJustSellTxt.Size = new System.Drawing.Size(100, 25);
            this.tStripJustSellTxt.ToolTipText = "即決価格を入力してください";
            this.tStripJustSellTxt.TextChanged += new System.EventHandler(this.tStripTxtJustSell_TextChanged);
            // 
            // tStripJustSellOK
            // 
            this.tStripJustSellOK.Name = "tStripJustSellOK";
            this.tStripJustSellOK.Size = new System.Drawing.Size(135, 22);
            this.tStripJustSellOK.Text = "変更を確定";
            this.tStripJustSellOK.Click += new System.EventHandler(this.tStripJustSellOK_Click);
            // 
            // ColEndDate
            // 
            this.ColEndDate.ContextMenuStrip = this.contMenuEndDate;
            this.ColEndDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColEndDate.HeaderText = "終了日";
            this.ColEndDate.Name = "ColEndDate";
            this.ColEndDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColEndDate.Width = 80;
            // 
            // contMenuEndDate
            // 
            this.contMenuEndDate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripEndDateText,
            this.tStripEndDateOK});
            this.contMenuEndDate.Name = "contMenuEndDate";
            this.contMenuEndDate.ShowImageMargin = false;
            this.contMenuEndDate.Size = new System.Drawing.Size(157, 56);
            // 
            // tStripEndDateText
            // 
            this.tStripEndDateText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tStripEndDateText.Name = "tStripEndDateText";
            this.tStripEndDateText.Size = new System.Drawing.Size(121, 26);
            // 
            // tStripEndDateOK
            // 
            this.tStripEndDateOK.Name = "tStripEndDateOK";
            this.tStripEndDateOK.Size = new System.Drawing.Size(156, 22);
            this.tStripEndDateOK.Text = "変更を確定";
            this.tStripEndDateOK.Click += new System.EventHandler(this.tStripEndDateOK_Click);
            // 
            // ColEndTime
            // 
            this.ColEndTime.ContextMenuStrip = this.contMenuEndTime;
            this.ColEndTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColEndTime.HeaderText = "終了時間";
            this.ColEndTime.Name = "ColEndTime";
            this.ColEndTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColEndTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColEndTime.Width = 80;
            // 
            // contMenuEndTime
            // 
            this.contMenuEndTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripEndTimeText,
            this.tStripEndTimeOK});
            this.contMenuEndTime.Name = "contMenuEndTime";
            this.contMenuEndTime.ShowImageMargin = false;
            this.contMenuEndTime.Size = new System.Drawing.Size(157, 56);
            // 
            // tStripEndTimeText
            // 
            this.tStripEndTimeText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tStripEndTimeText.Name = "tStripEndTimeText";
            this.tStripEndTimeText.Size = new System.Drawing.Size(121, 26);
            // 
            // tStripEndTimeOK
            // 
            this.tStripEndTimeOK.Name = "tStripEndTimeOK";
            this.tStripEndTimeOK.Size = new System.Drawing.Size(156, 22);
            this.tStripEndTimeOK.Text = "変更を確定";
            this.tStripEndTimeOK.Click += new System.EventHandler(this.tStripEndTimeOK_Click);
            // 
            // ColUseDiscount
            // 
            this.ColUseDiscount.ContextMenuStrip = this.contMenuUseDiscount;
            this.ColUseDiscount.HeaderText = "値下げ再出品";
            this.ColUseDiscount.Name = "ColUseDiscount";
            this.ColUseDiscount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColUseDiscount.Visible = false;
            this.ColUseDiscount.Width = 80;
            // 
            // contMenuUseDiscount
            // 
            this.contMenuUseDiscount.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripUseDiscountText,
            this.tStripUseDiscountOK});
            this.contMenuUseDiscount.Name = "contMenuUseDiscount";
            this.contMenuUseDiscount.Size = new System.Drawing.Size(182, 56);
            // 
            // tStripUseDiscountText
            // 
            this.tStripUseDiscountText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tStripUseDiscountText.Items.AddRange(new object[] {
            "使用する",
            "使用しない"});
            this.tStripUseDiscountText.Name = "tStripUseDiscountText";
            this.tStripUseDiscountText.Size = new System.Drawing.Size(121, 26);
            // 
            // tStripUseDiscountOK
            // 
            this.tStripUseDiscountOK.Name = "tStripUseDiscountOK";
            this.tStripUseDiscountOK.Size = new System.Drawing.Size(181, 22);
            this.tStripUseDiscountOK.Text = "変更を確定";
            this.tStripUseDiscountOK.Click += new System.EventHandler(this.tStripUseDiscountOK_Click);
            // 
            // ColDiscount
            // 
            this.ColDiscount.ContextMenuStrip = this.contMenuDiscount;
            this.ColDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColDiscount.HeaderText = "値引";
            this.ColDiscount.Name = "ColDiscount";
            this.ColDiscount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColDiscount.Visible = false;
            this.ColDiscount.Width = 70;
            // 
            // contMenuDiscount
            // 
            this.contMenuDiscount.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripDiscountText,
            this.tStripDiscountOK});
            this.contMenuDiscount.Name = "contMenuDiscount";
            this.contMenuDiscount.Size = new System.Drawing.Size(182, 56);
            // 
            // tStripDiscountText
            // 
            this.tStripDiscountText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tStripDiscountText.Name = "tStripDiscountText";
            this.tStripDiscountText.Size = new System.Drawing.Size(121, 26);
            // 
            // tStripDiscountOK
            // 
            this.tStripDiscountOK.Name = "tStripDiscountOK";
            this.tStripDiscountOK.Size = new System.Drawing.Size(181, 22);
            this.tStripDiscountOK.Text = "変更を確定";
            this.tStripDiscountOK.Click += new System.EventHandler(this.tStripDiscountOK_Click);
            // 
            // ColRetry
            // 
            this.ColRetry.ContextMenuStrip = this.contMenuRetry;
            this.ColRetry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColRetry.HeaderText = "再出品";
            this.ColRetry.Name = "ColRetry";
            this.ColRetry.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColRetry.Width = 70;
            // 
            // contMenuRetry
            // 
            this.contMenuRetry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripRetryText,
            this.tStripRetryOK});
            this.contMenuRetry.Name = "contMenuRetry";
            this.contMenuRetry.Size = new System.Drawing.Size(182, 56);
            // 
            // tStripRetryText
            // 
            this.tStripRetryText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tStripRetryText.Name = "tStripRetryText";
            this.tStripRetryText.Size = new System.Drawing.Size(121, 26);
            // 
            // tStripRetryOK
            // 
            this.tStripRetryOK.Name = "tStripRetryOK";
            this.tStripRetryOK.Size = new System.Drawing.Size(181, 22);
            this.tStripRetryOK.Text = "変更を確定";
            this.tStripRetryOK.Click += new System.EventHandler(this.tStripRetryOK_Click);
            // 
            // ColMoba
            // 
            this.ColMoba.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ColMoba.ContextMenuStrip = this.contMenuMobapay;
            this.ColMoba.HeaderText = "モバペイのみ？";
            this.ColMoba.Name = "ColMoba";
            this.ColMoba.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColMoba.Width = 72;
            // 
            // contMenuMobapay
            // 
            this.contMenuMobapay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripCyrivelText,
            this.tStripCyrivelOK});
            this.contMenuMobapay.Name = "contMenuMobapay";
            this.contMenuMobapay.ShowCheckMargin = true;
            this.contMenuMobapay.Size = new System.Drawing.Size(283, 56);
            // 
            // tStripCyrivelText
            // 
            this.tStripCyrivelText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tStripCyrivelText.Name = "tStripCyrivelText";
            this.tStripCyrivelText.Size = new System.Drawing.Size(200, 26);
            // 
            // tStripCyrivelOK
            // 
            this.tStripCyrivelOK.Name = "tStripCyrivelOK";
            this.tStripCyrivelOK.Size = new System.Drawing.Size(282, 22);
            this.tStripCyrivelOK.Text = "変更を確定";
            this.tStripCyrivelOK.Click += new System.EventHandler(this.tStripCyrivelOK_Click);
            // 
            // ColUrl
            // 
            this.ColUrl.HeaderText = "URL";
            this.ColUrl.Name = "ColUrl";
            this.ColUrl.Visible = false;
            // 
            // BrwRecycle
            // 
            this.BrwRecycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BrwRecycle.Location = new System.Drawing.Point(0, 32);
            this.BrwRecycle.MinimumSize = new System.Drawing.Size(20, 20);
            this.BrwRecycle.Name = "BrwRecycle";
            this.BrwRecycle.Size = new System.Drawing.Size(1006, 290);
            this.BrwRecycle.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkDataCheck);
            this.panel2.Controls.Add(this.CombDelay);
            this.panel2.Controls.Add(this.btnGo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 322);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1006, 31);
            this.panel2.TabIndex = 2;
            // 
            // chkDataCheck
            // 
            this.chkDataCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDataCheck.AutoSize = true;
            this.chkDataCheck.Location = new System.Drawing.Point(646, 9);
            this.chkDataCheck.Name = "chkDataCheck";
            this.chkDataCheck.Size = new System.Drawing.Size(124, 16);
            this.chkDataCheck.TabIndex = 4;
            this.chkDataCheck.Text = "データの確認をしない";
            this.chkDataCheck.UseVisualStyleBackColor = true;
            this.chkDataCheck.CheckedChanged += new System.EventHandler(this.chkDataCheck_CheckedChanged);
            // 
            // CombDelay
            // 
            this.CombDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CombDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CombDelay.FormattingEnabled = true;
            this.CombDelay.Items.AddRange(new object[] {
            "無し",
            "1秒",
            "5秒",
            "10秒"});
            this.CombDelay.Location = new System.Drawing.Point(785, 7);
            this.CombDelay.Name = "CombDelay";
            this.CombDelay.Size = new System.Drawing.Size(121, 20);
            this.CombDelay.TabIndex = 3;
            this.CombDelay.SelectedIndexChanged += new System.EventHandler(this.CombDelay_SelectedIndexChanged);
            // 
            // btnGo
            // 
            this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGo.Location = new System.Drawing.Point(919, 5);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(75, 23);
            this.btnGo.TabIndex = 1;
            this.btnGo.Text = "再出品";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.chkAll);
            this.panel1.Controls.Add(this.btnImport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1006, 32);
            this.panel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(919, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(51, 6);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(79, 16);
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = "全部チェック";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(137, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(118, 23);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "再出品データ取得";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // timWait
            // 
            this.timWait.Interval = 500;
            this.timWait.Tick += new System.EventHandler(this.timWait_Tick);
            // 
            // frmItemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 496);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmItemList";
            this.Text = "再出品リスト";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItemList_FormClosing);
            this.Load += new System.EventHandler(this.frmItemList_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbvItmList)).EndInit();
            this.contMenuPrice.ResumeLayout(false);
            this.contMenuPrice.PerformLayout();
            this.contMenuJustSell.ResumeLayout(false);
            this.contMenuJustSell.PerformLayout();
            this.contMenuEndDate.ResumeLayout(false);
            this.contMenuEndTime.ResumeLayout(false);
            this.contMenuUseDiscount.ResumeLayout(false);
            this.contMenuDiscount.ResumeLayout(false);
            this.contMenuRetry.ResumeLayout(false);
            this.contMenuMobapay.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
