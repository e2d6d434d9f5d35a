namespace ComboBoxItm
{
    /// <summary>
    /// コンボボックス用の値と表示名のオブジェクト
    /// </summary>
    public class ClsComboItem
    {
        /// <summary>
        /// 値
        /// </summary>
        private int m_iValue;

        /// <summary>
        /// 表示名
        /// </summary>
        private string m_strDisplayName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iV"></param>
        /// <param name="strD"></param>
        public ClsComboItem(int iV, string strD)
        {
            m_iValue = iV;
            m_strDisplayName = strD;

          
        }

        /// <summary>
        /// Value is the stored number and DisplayName is the text shown; both can change after
        /// construction.
        /// </summary>
        public int Value
        {
            get { return m_iValue; }
            set { m_iValue = value; }
        }

        public string DisplayName
        {
            get { return m_strDisplayName; }
            set { m_strDisplayName = value; }
        }

    }
}
