namespace I4Edit {
    partial class XtraFormCopyHistory {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.listBoxControlHistory = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControlHistory
            // 
            this.listBoxControlHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.listBoxControlHistory.Location = new System.Drawing.Point(12, 12);
            this.listBoxControlHistory.Name = "listBoxControlHistory";
            this.listBoxControlHistory.Size = new System.Drawing.Size(460, 220);
            this.listBoxControlHistory.TabIndex = 0;
            this.listBoxControlHistory.DoubleClick += new System.EventHandler(this.simpleButtonCopy_Click);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.simpleButtonCopy.Location = new System.Drawing.Point(316, 238);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 1;
            this.simpleButtonCopy.Text = "&Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.simpleButtonClose.Location = new System.Drawing.Point(397, 238);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 2;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // XtraFormCopyHistory
            // 
            this.AcceptButton = this.simpleButtonCopy;
            this.AccessibleName = "CopyHistory";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonClose;
            this.ClientSize = new System.Drawing.Size(484, 273);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.listBoxControlHistory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormCopyHistory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Clipboard History";
            this.Activated += new System.EventHandler(this.XtraFormCopyHistory_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl listBoxControlHistory;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    }
}
