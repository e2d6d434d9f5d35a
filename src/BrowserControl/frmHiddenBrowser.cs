using System;
using System.Windows.Forms;

namespace BrowserControl
{
    public partial class frmHiddenBrowser : Form
    {
        /// <summary>
        /// Until Load runs, this returns a separate WebBrowser that is not on the form; only after
        /// Load does it return the docked GWebData.
        /// </summary>
        public WebBrowser Browser { get { return this.g_wbBrowser; } set { this.g_wbBrowser = value; } }
        private WebBrowser g_wbBrowser = new WebBrowser();
        public frmHiddenBrowser()
        {
            InitializeComponent();
        }

        private void frmHiddenBrowser_Load(object sender, EventArgs e)
        {
            // Replaces the initial unparented browser with the designer's docked control, so Browser
            // reaches the page this form hosts.
            g_wbBrowser = this.GWebData;
        }
    }
}
