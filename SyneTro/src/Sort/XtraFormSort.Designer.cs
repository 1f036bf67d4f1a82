namespace SyneTro.Sort
{
    partial class XtraFormSort
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
			simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonCalcel = new DevExpress.XtraEditors.SimpleButton();
			radioGroupOrder = new DevExpress.XtraEditors.RadioGroup();
			labelControl1 = new DevExpress.XtraEditors.LabelControl();
			checkEditRemoveDuplicates = new DevExpress.XtraEditors.CheckEdit();
			checkEditIgnoreCase = new DevExpress.XtraEditors.CheckEdit();
			labelControl2 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupOrder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRemoveDuplicates.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreCase.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButtonOK.Location = new System.Drawing.Point(242, 62);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 3;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			// 
			// simpleButtonCalcel
			// 
			this.simpleButtonCalcel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCalcel.Location = new System.Drawing.Point(242, 91);
			this.simpleButtonCalcel.Name = "simpleButtonCalcel";
			this.simpleButtonCalcel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCalcel.TabIndex = 4;
			this.simpleButtonCalcel.Text = "Cancel";
			// 
			// radioGroupOrder
			// 
			this.radioGroupOrder.EditValue = "A";
			this.radioGroupOrder.Location = new System.Drawing.Point(12, 29);
			this.radioGroupOrder.Name = "radioGroupOrder";
			this.radioGroupOrder.Properties.Columns = 2;
			this.radioGroupOrder.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("A", "Ascending"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("D", "Descending")});
			this.radioGroupOrder.Size = new System.Drawing.Size(198, 35);
			this.radioGroupOrder.TabIndex = 0;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 9);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(56, 14);
			this.labelControl1.TabIndex = 3;
			this.labelControl1.Text = "Sort order";
			// 
			// checkEditRemoveDuplicates
			// 
			this.checkEditRemoveDuplicates.Location = new System.Drawing.Point(12, 70);
			this.checkEditRemoveDuplicates.Name = "checkEditRemoveDuplicates";
			this.checkEditRemoveDuplicates.Properties.Caption = "Remove duplicates";
			this.checkEditRemoveDuplicates.Size = new System.Drawing.Size(174, 19);
			this.checkEditRemoveDuplicates.TabIndex = 1;
			// 
			// checkEditIgnoreCase
			// 
			this.checkEditIgnoreCase.Location = new System.Drawing.Point(12, 95);
			this.checkEditIgnoreCase.Name = "checkEditIgnoreCase";
			this.checkEditIgnoreCase.Properties.Caption = "Ignore case";
			this.checkEditIgnoreCase.Size = new System.Drawing.Size(174, 19);
			this.checkEditIgnoreCase.TabIndex = 2;
			// 
			// labelControl2
			// 
			this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl2.LineColor = System.Drawing.Color.Gray;
			this.labelControl2.LineLocation = DevExpress.XtraEditors.LineLocation.Left;
			this.labelControl2.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Vertical;
			this.labelControl2.LineVisible = true;
			this.labelControl2.Location = new System.Drawing.Point(216, 12);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(20, 102);
			this.labelControl2.TabIndex = 5;
			// 
			// XtraFormSort
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButtonCalcel;
			this.ClientSize = new System.Drawing.Size(331, 131);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.checkEditIgnoreCase);
			this.Controls.Add(this.checkEditRemoveDuplicates);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.radioGroupOrder);
			this.Controls.Add(this.simpleButtonCalcel);
			this.Controls.Add(this.simpleButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "XtraFormSort";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sort";
			((System.ComponentModel.ISupportInitialize)(this.radioGroupOrder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRemoveDuplicates.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreCase.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCalcel;
        private DevExpress.XtraEditors.RadioGroup radioGroupOrder;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditRemoveDuplicates;
        private DevExpress.XtraEditors.CheckEdit checkEditIgnoreCase;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
