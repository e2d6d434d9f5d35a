using System.Windows.Forms;

namespace JavaScriptClass
{
    /// <summary>
    /// JavaScript作成
    /// </summary>
    public static class ClsMakeJavaScript
    {

        /// <summary>
        /// 名前でチェック項目をON/OFFに変更
        /// </summary>
        /// <param name="bChk"></param>
        /// <param name="strName"></param>
        /// <param name="iNum"></param>
        /// <returns></returns>
        public static string CheckOnOffFromName(bool bChk, string strName, int iNum)
        {
            // Builds a javascript: URL. void() keeps navigation to it from replacing the page with
            // the result. strName sits inside single quotes, so it must not contain one.
            string strJS = "javascript:void(document.getElementsByName('";
            strJS += strName;
            // iNum is a zero-based index among same-named elements. For example, (true, "t2", 1)
            // gives javascript:void(document.getElementsByName('t2')[1].checked=true).
            strJS += "')[" + iNum.ToString() + "].checked=";
            if (bChk)
            {
                strJS += "true";
            }
            else
            {
                strJS += "false";
            }
            strJS += ")";

            return strJS;

        }

        /// <summary>
        /// 名前でチェック項目をON/OFFに変更
        /// </summary>
        /// <param name="bChk"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string CheckOnOffFromName(bool bChk, string strName)
        {
           return CheckOnOffFromName(bChk,strName,0);
        }

        /// <summary>
        /// 名前でクリック
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="iNum"></param>
        /// <returns></returns>
        public static string ClickFromName(string strName, int iNum)
        {
            // The element is looked up by id, so strName must be an element id.
            string strJS = "javascript:void(document.getElementById('";
            strJS += strName ;
            strJS += "').click())";

            return strJS;
        }

        /// <summary>
        /// 名前でクリック
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string ClickFromName(string strName)
        {
            return ClickFromName(strName,0);
        }
        
    }
}
