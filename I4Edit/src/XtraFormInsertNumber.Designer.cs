namespace I4Edit {
    partial class XtraFormInsertNumber {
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
            this.spinEditFirst = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditIncrement = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditLeadingZeros = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditHex = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFirst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIncrement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLeadingZeros.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHex.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(80, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "First value";
            // 
            // spinEditFirst
            // 
            this.spinEditFirst.Location = new System.Drawing.Point(100, 12);
            this.spinEditFirst.Name = "spinEditFirst";
            this.spinEditFirst.Properties.IsFloatValue = false;
            this.spinEditFirst.Size = new System.Drawing.Size(120, 20);
            this.spinEditFirst.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(80, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Increment";
            // 
            // spinEditIncrement
            // 
            this.spinEditIncrement.Location = new System.Drawing.Point(100, 40);
            this.spinEditIncrement.Name = "spinEditIncrement";
            this.spinEditIncrement.Properties.IsFloatValue = false;
            this.spinEditIncrement.Size = new System.Drawing.Size(120, 20);
            this.spinEditIncrement.TabIndex = 3;
            // 
            // checkEditLeadingZeros
            // 
            this.checkEditLeadingZeros.Location = new System.Drawing.Point(12, 68);
            this.checkEditLeadingZeros.Name = "checkEditLeadingZeros";
            this.checkEditLeadingZeros.Properties.Caption = "Leading zeros";
            this.checkEditLeadingZeros.Size = new System.Drawing.Size(208, 19);
            this.checkEditLeadingZeros.TabIndex = 4;
            // 
            // checkEditHex
            // 
            this.checkEditHex.Location = new System.Drawing.Point(12, 93);
            this.checkEditHex.Name = "checkEditHex";
            this.checkEditHex.Properties.Caption = "Hexadecimal";
            this.checkEditHex.Size = new System.Drawing.Size(208, 19);
            this.checkEditHex.TabIndex = 5;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(232, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 6;
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(232, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 7;
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // XtraFormInsertNumber
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(319, 124);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.checkEditHex);
            this.Controls.Add(this.checkEditLeadingZeros);
            this.Controls.Add(this.spinEditIncrement);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.spinEditFirst);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormInsertNumber";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Insert Number";
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFirst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIncrement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLeadingZeros.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHex.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEditFirst;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinEditIncrement;
        private DevExpress.XtraEditors.CheckEdit checkEditLeadingZeros;
        private DevExpress.XtraEditors.CheckEdit checkEditHex;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
