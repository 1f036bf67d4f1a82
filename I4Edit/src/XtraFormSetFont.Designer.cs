namespace I4Edit {
    partial class XtraFormSetFont {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNormalModeFont = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonNormalModeFont = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColumnModeFont = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonColumnModeFont = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(110, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Normal mode font";
            // 
            // labelControlNormalModeFont
            // 
            this.labelControlNormalModeFont.Location = new System.Drawing.Point(128, 16);
            this.labelControlNormalModeFont.Name = "labelControlNormalModeFont";
            this.labelControlNormalModeFont.Size = new System.Drawing.Size(200, 14);
            this.labelControlNormalModeFont.TabIndex = 1;
            this.labelControlNormalModeFont.Text = "";
            // 
            // simpleButtonNormalModeFont
            // 
            this.simpleButtonNormalModeFont.Location = new System.Drawing.Point(334, 12);
            this.simpleButtonNormalModeFont.Name = "simpleButtonNormalModeFont";
            this.simpleButtonNormalModeFont.Size = new System.Drawing.Size(30, 23);
            this.simpleButtonNormalModeFont.TabIndex = 2;
            this.simpleButtonNormalModeFont.Text = "...";
            this.simpleButtonNormalModeFont.Click += new System.EventHandler(this.simpleButtonNormalModeFont_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(110, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Column mode font";
            // 
            // labelControlColumnModeFont
            // 
            this.labelControlColumnModeFont.Location = new System.Drawing.Point(128, 45);
            this.labelControlColumnModeFont.Name = "labelControlColumnModeFont";
            this.labelControlColumnModeFont.Size = new System.Drawing.Size(200, 14);
            this.labelControlColumnModeFont.TabIndex = 4;
            this.labelControlColumnModeFont.Text = "";
            // 
            // simpleButtonColumnModeFont
            // 
            this.simpleButtonColumnModeFont.Location = new System.Drawing.Point(334, 41);
            this.simpleButtonColumnModeFont.Name = "simpleButtonColumnModeFont";
            this.simpleButtonColumnModeFont.Size = new System.Drawing.Size(30, 23);
            this.simpleButtonColumnModeFont.TabIndex = 5;
            this.simpleButtonColumnModeFont.Text = "...";
            this.simpleButtonColumnModeFont.Click += new System.EventHandler(this.simpleButtonColumnModeFont_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(208, 80);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 6;
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(289, 80);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 7;
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // XtraFormSetFont
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(376, 115);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonColumnModeFont);
            this.Controls.Add(this.labelControlColumnModeFont);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.simpleButtonNormalModeFont);
            this.Controls.Add(this.labelControlNormalModeFont);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormSetFont";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Font";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControlNormalModeFont;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNormalModeFont;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControlColumnModeFont;
        private DevExpress.XtraEditors.SimpleButton simpleButtonColumnModeFont;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
