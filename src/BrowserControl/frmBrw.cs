/*
 * A window holding a docked WebBrowser, which the Browser property hands to other code to drive.
 */
using System.Windows.Forms;

namespace BrowserControl
{
    /// <summary>
    /// ログインなどに使う表示用ブラウザ画面
    /// </summary>
    public partial class frmBrw : Form
    {
        /// <summary>
        /// 画面に貼り付けたブラウザ
        /// </summary>
        public WebBrowser Browser { get { return this.GWebBrw; } }

        public frmBrw()
        {
            InitializeComponent();
        }
    }
}
