namespace BrowserControl
{
    partial class frmBrw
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
            this.GWebBrw = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // GWebBrw
            // 
            this.GWebBrw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GWebBrw.Location = new System.Drawing.Point(0, 0);
            this.GWebBrw.MinimumSize = new System.Drawing.Size(20, 20);
            this.GWebBrw.Name = "GWebBrw";
            this.GWebBrw.Size = new System.Drawing.Size(800, 600);
            this.GWebBrw.TabIndex = 0;
            // 
            // frmBrw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.GWebBrw);
            this.Name = "frmBrw";
            this.Text = "ブラウザ";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.WebBrowser GWebBrw;
    }
}
