namespace SyneTro
{
    partial class XtraFormFavoriteManager
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
			Server = null;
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
			simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			listBoxControlFavorite = new DevExpress.XtraEditors.ListBoxControl();
			simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonDown = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonUp = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonClearAll = new DevExpress.XtraEditors.SimpleButton();
			labelControl1 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlFavorite)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonClose
			// 
			this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonClose.Location = new System.Drawing.Point(378, 186);
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonClose.TabIndex = 0;
			this.simpleButtonClose.Text = "Close";
			// 
			// listBoxControlFavorite
			// 
			this.listBoxControlFavorite.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxControlFavorite.Location = new System.Drawing.Point(12, 32);
			this.listBoxControlFavorite.Name = "listBoxControlFavorite";
			this.listBoxControlFavorite.Size = new System.Drawing.Size(441, 148);
			this.listBoxControlFavorite.TabIndex = 2;
			this.listBoxControlFavorite.SelectedIndexChanged += new System.EventHandler(this.listBoxControlFavorite_SelectedIndexChanged);
			// 
			// simpleButtonDelete
			// 
			this.simpleButtonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.simpleButtonDelete.Location = new System.Drawing.Point(174, 186);
			this.simpleButtonDelete.Name = "simpleButtonDelete";
			this.simpleButtonDelete.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonDelete.TabIndex = 3;
			this.simpleButtonDelete.Text = "&Delete";
			this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
			// 
			// simpleButtonDown
			// 
			this.simpleButtonDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.simpleButtonDown.Location = new System.Drawing.Point(93, 186);
			this.simpleButtonDown.Name = "simpleButtonDown";
			this.simpleButtonDown.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonDown.TabIndex = 4;
			this.simpleButtonDown.Text = "Down";
			this.simpleButtonDown.Click += new System.EventHandler(this.simpleButtonDown_Click);
			// 
			// simpleButtonUp
			// 
			this.simpleButtonUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.simpleButtonUp.Location = new System.Drawing.Point(12, 186);
			this.simpleButtonUp.Name = "simpleButtonUp";
			this.simpleButtonUp.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonUp.TabIndex = 5;
			this.simpleButtonUp.Text = "Up";
			this.simpleButtonUp.Click += new System.EventHandler(this.simpleButtonUp_Click);
			// 
			// simpleButtonClearAll
			// 
			this.simpleButtonClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.simpleButtonClearAll.Location = new System.Drawing.Point(255, 186);
			this.simpleButtonClearAll.Name = "simpleButtonClearAll";
			this.simpleButtonClearAll.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonClearAll.TabIndex = 6;
			this.simpleButtonClearAll.Text = "Clear &all";
			this.simpleButtonClearAll.Click += new System.EventHandler(this.simpleButtonClearAll_Click);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 12);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(72, 14);
			this.labelControl1.TabIndex = 7;
			this.labelControl1.Text = "Favorite path";
			// 
			// XtraFormFavoriteManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButtonClose;
			this.ClientSize = new System.Drawing.Size(461, 219);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.simpleButtonClearAll);
			this.Controls.Add(this.simpleButtonUp);
			this.Controls.Add(this.simpleButtonDown);
			this.Controls.Add(this.simpleButtonDelete);
			this.Controls.Add(this.listBoxControlFavorite);
			this.Controls.Add(this.simpleButtonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "XtraFormFavoriteManager";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Favorite Manager";
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlFavorite)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraEditors.ListBoxControl listBoxControlFavorite;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDown;
		private DevExpress.XtraEditors.SimpleButton simpleButtonUp;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClearAll;
		private DevExpress.XtraEditors.LabelControl labelControl1;
	}
}
