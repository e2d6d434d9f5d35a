namespace ComboBoxItm
{
    /// <summary>
    /// コンボボックス用の値と表示名のオブジェクト
    /// </summary>
    public class ClsComboItem
    {
        /// <summary>
        /// PrivateVal
        /// </summary>
        private int mValue;

        /// <summary>
        /// PrivateVal
        /// </summary>
        private string dispNm;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iV"></param>
        /// <param name="strD"></param>
        public ClsComboItem(int iV, string strD)
        {
            mValue = iV;
            dispNm = strD;

          
        }

        public int Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        public string DisplayName
        {
            get { return dispNm; }
            set { dispNm = value; }
        }

    }
}
