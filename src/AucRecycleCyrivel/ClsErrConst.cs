namespace AucRecycleCyrivel
{
    /// <summary>
    /// エラー、取返し用::
    /// </summary>
    public abstract class ClsErrConst
    {
        /// <summary>
        /// エラー番号
        /// </summary>
        public enum ERRNUM
        {
            /// <summary>
            /// 取得なし
            /// </summary>
            ERR_NOTHING = 0,

            /// <summary>
            /// 通信エラー
            /// </summary>
            ERR_COM,

            /// <summary>
            /// ユーザー中断
            /// </summary>
            ERR_CANCEL

        }
        /// <summary>
        /// Only hosts ERRNUM, where ERR_NOTHING is 0 and ERR_COM and ERR_CANCEL follow as 1 and 2.
        /// </summary>
        protected ClsErrConst()
        {
        }
    }
}
