namespace SyneTro
{
	partial class XtraFormFtpServerManager
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			listBoxControlServers = new DevExpress.XtraEditors.ListBoxControl();
			labelControl1 = new DevExpress.XtraEditors.LabelControl();
			textEditCaption = new DevExpress.XtraEditors.TextEdit();
			labelControl2 = new DevExpress.XtraEditors.LabelControl();
			textEditHost = new DevExpress.XtraEditors.TextEdit();
			labelControl3 = new DevExpress.XtraEditors.LabelControl();
			spinEditPort = new DevExpress.XtraEditors.SpinEdit();
			labelControl4 = new DevExpress.XtraEditors.LabelControl();
			textEditUserName = new DevExpress.XtraEditors.TextEdit();
			labelControl5 = new DevExpress.XtraEditors.LabelControl();
			textBoxPassword = new System.Windows.Forms.TextBox();
			labelControl6 = new DevExpress.XtraEditors.LabelControl();
			comboBoxEditServerStyle = new DevExpress.XtraEditors.ComboBoxEdit();
			simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlServers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCaption.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHost.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditPort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditUserName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditServerStyle.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// listBoxControlServers
			// 
			this.listBoxControlServers.Location = new System.Drawing.Point(12, 12);
			this.listBoxControlServers.Name = "listBoxControlServers";
			this.listBoxControlServers.Size = new System.Drawing.Size(200, 190);
			this.listBoxControlServers.TabIndex = 0;
			this.listBoxControlServers.SelectedIndexChanged += new System.EventHandler(this.listBoxControlServers_SelectedIndexChanged);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(224, 15);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(80, 14);
			this.labelControl1.Text = "Caption";
			// 
			// textEditCaption
			// 
			this.textEditCaption.Location = new System.Drawing.Point(310, 12);
			this.textEditCaption.Name = "textEditCaption";
			this.textEditCaption.Size = new System.Drawing.Size(180, 20);
			this.textEditCaption.TabIndex = 1;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(224, 43);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(80, 14);
			this.labelControl2.Text = "Host";
			// 
			// textEditHost
			// 
			this.textEditHost.Location = new System.Drawing.Point(310, 40);
			this.textEditHost.Name = "textEditHost";
			this.textEditHost.Size = new System.Drawing.Size(180, 20);
			this.textEditHost.TabIndex = 2;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(224, 71);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(80, 14);
			this.labelControl3.Text = "Port";
			// 
			// spinEditPort
			// 
			this.spinEditPort.Location = new System.Drawing.Point(310, 68);
			this.spinEditPort.Name = "spinEditPort";
			this.spinEditPort.Size = new System.Drawing.Size(180, 20);
			this.spinEditPort.TabIndex = 3;
			this.spinEditPort.Properties.IsFloatValue = false;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(224, 99);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(80, 14);
			this.labelControl4.Text = "User name";
			// 
			// textEditUserName
			// 
			this.textEditUserName.Location = new System.Drawing.Point(310, 96);
			this.textEditUserName.Name = "textEditUserName";
			this.textEditUserName.Size = new System.Drawing.Size(180, 20);
			this.textEditUserName.TabIndex = 4;
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(224, 127);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(80, 14);
			this.labelControl5.Text = "Password";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(310, 124);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(180, 20);
			this.textBoxPassword.TabIndex = 5;
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(224, 155);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(80, 14);
			this.labelControl6.Text = "Server style";
			// 
			// comboBoxEditServerStyle
			// 
			this.comboBoxEditServerStyle.Location = new System.Drawing.Point(310, 152);
			this.comboBoxEditServerStyle.Name = "comboBoxEditServerStyle";
			this.comboBoxEditServerStyle.Size = new System.Drawing.Size(180, 20);
			this.comboBoxEditServerStyle.TabIndex = 6;
			this.comboBoxEditServerStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// simpleButtonAdd
			// 
			this.simpleButtonAdd.Location = new System.Drawing.Point(253, 179);
			this.simpleButtonAdd.Name = "simpleButtonAdd";
			this.simpleButtonAdd.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonAdd.TabIndex = 7;
			this.simpleButtonAdd.Text = "&Add";
			this.simpleButtonAdd.Click += new System.EventHandler(this.simpleButtonAdd_Click);
			// 
			// simpleButtonUpdate
			// 
			this.simpleButtonUpdate.Location = new System.Drawing.Point(334, 179);
			this.simpleButtonUpdate.Name = "simpleButtonUpdate";
			this.simpleButtonUpdate.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonUpdate.TabIndex = 8;
			this.simpleButtonUpdate.Text = "&Update";
			this.simpleButtonUpdate.Click += new System.EventHandler(this.simpleButtonUpdate_Click);
			// 
			// simpleButtonDelete
			// 
			this.simpleButtonDelete.Location = new System.Drawing.Point(415, 179);
			this.simpleButtonDelete.Name = "simpleButtonDelete";
			this.simpleButtonDelete.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonDelete.TabIndex = 9;
			this.simpleButtonDelete.Text = "&Delete";
			this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
			// 
			// simpleButtonClose
			// 
			this.simpleButtonClose.Location = new System.Drawing.Point(415, 214);
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonClose.TabIndex = 10;
			this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonClose.Text = "Close";
			// 
			// XtraFormFtpServerManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButtonClose;
			this.ClientSize = new System.Drawing.Size(502, 249);
			this.Controls.Add(this.simpleButtonClose);
			this.Controls.Add(this.simpleButtonDelete);
			this.Controls.Add(this.simpleButtonUpdate);
			this.Controls.Add(this.simpleButtonAdd);
			this.Controls.Add(this.comboBoxEditServerStyle);
			this.Controls.Add(this.labelControl6);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.textEditUserName);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.spinEditPort);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.textEditHost);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.textEditCaption);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.listBoxControlServers);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "XtraFormFtpServerManager";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FTP Servers";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFormFtpServerManager_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlServers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCaption.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditHost.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditPort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditUserName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditServerStyle.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.ListBoxControl listBoxControlServers;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit textEditCaption;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.TextEdit textEditHost;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.SpinEdit spinEditPort;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit textEditUserName;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private System.Windows.Forms.TextBox textBoxPassword;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditServerStyle;
		private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
		private DevExpress.XtraEditors.SimpleButton simpleButtonUpdate;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
	}
}
