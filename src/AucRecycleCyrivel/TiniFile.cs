namespace AucRecycleCyrivel
{
    /// <summary>
    /// 設定ファイル(setting.xml)の内容
    /// ClsXmlがXmlSerializerで読み書きします
    /// </summary>
    public class TiniFile
    {
        /// <summary>
        /// 自動ログインするかどうか
        /// </summary>
        public bool boAutologin;

        /// <summary>
        /// ログインID(メールアドレス)　パスワード暗号化のキーにもなります
        /// </summary>
        public string strUser = "";

        /// <summary>
        /// パスワード(ファイル上は暗号化)
        /// </summary>
        public string strPass = "";

        /// <summary>
        /// 出品ごとの待ち時間(秒)
        /// </summary>
        public int iWait;

        /// <summary>
        /// データの確認をしないかどうか
        /// </summary>
        public bool boKakunin;

        /// <summary>
        /// 同じ内容の複製を作ります
        /// </summary>
        /// <returns></returns>
        public TiniFile Clone()
        {
            return (TiniFile)MemberwiseClone();
        }
    }
}
