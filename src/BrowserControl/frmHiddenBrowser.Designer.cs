namespace BrowserControl
{
    partial class frmHiddenBrowser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GWebData = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // GWebData
            // 
            this.GWebData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GWebData.Location = new System.Drawing.Point(0, 0);
            this.GWebData.MinimumSize = new System.Drawing.Size(20, 20);
            this.GWebData.Name = "GWebData";
            this.GWebData.Size = new System.Drawing.Size(749, 476);
            this.GWebData.TabIndex = 1;
            // 
            // frmHiddenBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 476);
            this.Controls.Add(this.GWebData);
            this.Name = "frmHiddenBrowser";
            this.Text = "frmHiddenBrowser";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.frmHiddenBrowser_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.WebBrowser GWebData;
    }
}
