namespace AucRecycleCyrivel
{
    /// <summary>
    /// 定数定義
    /// </summary>
    public abstract class ClsCONST
    {

        /// <summary>
        /// アプリ名
        /// </summary>
        public const string APP_NAME = "モバオク再出～品";

        //****URL等*****
        /// <summary>
        /// トップページのURLの文字列
        /// </summary>
        public const string HTTP_AUCTION_HOME = "http://www.cyrivel.jp/";

        /// <summary>
        /// ログアウト用URL
        /// </summary>
        public const string HTTP_AUCTION_LGOUT = "http://www.cyrivel.jp/_lo?_SRC=top_lgot";

        /// <summary>
        /// ログイン用URL
        /// </summary>
        public const string HTTP_AUCTION_LGIN = "http://www.cyrivel.jp/?login=1&_SRC=head_lgin";

        /// <summary>
        /// マイオクページのURL
        /// </summary>
        public const string HTTP_AUCTION_MY = "http://www.cyrivel.jp/_my0?_SRC=top_my";

        /// <summary>
        /// 終了した出品への移動用URL
        /// </summary>
        public const string HTTP_AUCTION_ENDED_LIST = "http://www.cyrivel.jp/_my2";

        /// <summary>
        /// 再出品用URL
        /// </summary>
        public const string HTTP_AUCTION_RECYCLE = "http://www.cyrivel.jp/_ia_r?i=";

        /// <summary>
        /// アイテムURL
        /// </summary>
        public const string HTTP_AUCTION_ITEMLINK = "http://www.cyrivel.jp/_i?i=";

        /// <summary>
        /// ソフト説明用ブログ
        /// </summary>
        public const string HTTP_BLOG = "http://support-blog.example/search/label/%E3%83%A2%E3%83%90%E3%82%AA%E3%82%AF%E5%86%8D%E5%87%BA%EF%BD%9E%E5%93%81";

        /// <summary>
        /// マイページURL
        /// </summary>
        public const string HTTP_MYPAGE = "http://author-page.example/";

        /// <summary>
        /// Same tail as HTTP_AUCTION_ITEMLINK without the host, so it matches an item link whatever
        /// host precedes it.
        /// </summary>
        public const string HTTPPARTS_AUCTION_ITEMLINK = "_i?i=";


        //ファイルパス
        public const string PATH_SETTING = @".\setting\setting.xml";
        /// <summary>
        /// These relative paths resolve against the process's current directory, not the folder of
        /// the executable.
        /// </summary>
        public const string PATH_HELP = @".\helpfile\index.html";     
        

        //*****form要素***********
        /// <summary>
        /// 予定金額のname
        /// </summary>
        public const string NAME_PRICE = "pri";

        /// <summary>
        /// 即決価格のname
        /// </summary>
        public const string NAME_JUST = "upri";

        /// <summary>
        /// 終了日のname
        /// </summary>
        public const string NAME_ENDDATE = "period";

        /// <summary>
        /// 終了時刻のname
        /// </summary>
        public const string NAME_ENDTIME = "hour";

        /// <summary>
        /// 値下げ交渉OKのチェック項目name
        /// </summary>
        public const string NAME_USEDISCOUNT = "discount_use";

        /// <summary>
        /// 値下げ額のname
        /// </summary>
        public const string NAME_DISCOUNT = "discount_rate";

        /// <summary>
        /// 自動再入荷のname
        /// </summary>
        public const string NAME_RETRY = "retry_init";

        /// <summary>
        /// モバペイのname
        /// </summary>
        public const string NAME_MOBA = "t2";

        /// <summary>
        /// 商品内容確認のボタンのname
        /// </summary>
        public const string NAME_GO_CLICK = "execute_button";

        /// <summary>
        /// ログイン時のE-Mailのname
        /// </summary>
        public const string NAME_MAIL = "mailInput";

        /// <summary>
        /// ログイン時のパスワードのname
        /// </summary>
        public const string NAME_PASS = "passInput";

        /// <summary>
        /// ログイン時のボタンのname
        /// </summary>
        public const string NAME_BTN_LOGIN = "loginBtn";    
      

        //****文字列***
        /// <summary>
        /// 実行ボタン
        /// </summary>
        public const string STR_OUTPUT = "再出品する";

        /// <summary>
        /// 確認画面ボタン
        /// </summary>
        public const string STR_NOTOUTPUT = "再出品内容を確認";

        /// <summary>
        /// 二段階目に出力されるメッセージ
        /// </summary>
        public const string STR_SUCCESS = "再出品を受け付けました";

        /// <summary>
        /// 商品名
        /// </summary>
        public const string STR_NAME = "商品名";

        /// <summary>
        /// 取得失敗時
        /// </summary>
        public const string ERRMSG_DATAGET = "データの取得に失敗しました";


        /// <summary>
        /// 列番号定義
        /// </summary>
        public enum COLNUM
        {
            /// <summary>
            /// Column indexes: CHKOUT is fixed at 0 and every later member takes the next number in
            /// declaration order, so URL is 11. Inserting or reordering a member shifts every index
            /// after it.
            /// </summary>
            CHKOUT = 0,
            NUM,
            TITLE,
            PRICE,
            JUSTPRIC,
            ENDDATE,
            ENDTIME,
            USEDISCOUNT,
            DISCOUNT,
            RETRY,
            MOBA,
            URL
        }

        /// <summary>
        /// With the class abstract and this constructor protected, the class cannot be created
        /// directly; it only hosts the constants and COLNUM.
        /// </summary>
        protected ClsCONST()
        {
        }

    }
}
