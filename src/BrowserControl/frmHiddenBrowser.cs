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
        public System.Windows.Forms.WebBrowser GData { get { return this.g_Gecko; } set { this.g_Gecko = value; } }
        private System.Windows.Forms.WebBrowser g_Gecko = new System.Windows.Forms.WebBrowser();
        public frmHiddenBrowser()
        {
            InitializeComponent();
        }

        private void frmHiddenBrowser_Load(object sender, EventArgs e)
        {
            // Replaces the initial unparented browser with the designer's docked control, so GData
            // reaches the page this form hosts.
            g_Gecko = this.GWebData;
        }
    }
}
