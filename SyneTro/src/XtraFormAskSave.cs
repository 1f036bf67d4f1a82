/*
 * Shows a save prompt with Yes, No, Cancel and No to All buttons and reports the choice through
 * DialogResult. No to All also sets the static Ask.SkipSaveQuestion flag, which outlives the form
 * so other code can read it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using SyneTro.Properties;

namespace SyneTro
{
    public static class Ask
    {
        /// <summary>
        /// This form only sets it to true and never clears it.
        /// </summary>
        public static bool SkipSaveQuestion = false;
        public static bool CancelExit = false;
    }
    public class XtraFormAskSave : DevExpress.XtraEditors.XtraForm
    {
        private SimpleButton simpleButtonYes;
        private SimpleButton simpleButtonNo;
        private SimpleButton simpleButtonCancel;
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlMessage;
        private SimpleButton simpleButtonAllNo;

        public XtraFormAskSave(string Message)
        {
            InitializeComponent();
            Icon = Resources.Save;
            // Replaces the designer's default prompt text with the caller's message.
            this.labelControlMessage.Text = Message;
        }

        void simpleButtonYes_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        void simpleButtonNo_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        void simpleButtonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Enter triggers Yes and Escape triggers Cancel through AcceptButton and CancelButton. The
        /// control box is hidden, so the title bar has no close button.
        /// </summary>
        void InitializeComponent()
        {
            this.simpleButtonYes = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAllNo = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // simpleButtonYes
            // 
            this.simpleButtonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.simpleButtonYes.Location = new System.Drawing.Point(153, 61);
            this.simpleButtonYes.Name = "simpleButtonYes";
            this.simpleButtonYes.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonYes.TabIndex = 2;
            this.simpleButtonYes.Text = "&Yes";
            this.simpleButtonYes.Click += new System.EventHandler(this.simpleButtonYes_Click);
            // 
            // simpleButtonNo
            // 
            this.simpleButtonNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.simpleButtonNo.Location = new System.Drawing.Point(234, 61);
            this.simpleButtonNo.Name = "simpleButtonNo";
            this.simpleButtonNo.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonNo.TabIndex = 3;
            this.simpleButtonNo.Text = "&No";
            this.simpleButtonNo.Click += new System.EventHandler(this.simpleButtonNo_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(315, 61);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 0;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonAllNo
            // 
            this.simpleButtonAllNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.simpleButtonAllNo.Location = new System.Drawing.Point(12, 61);
            this.simpleButtonAllNo.Name = "simpleButtonAllNo";
            this.simpleButtonAllNo.Size = new System.Drawing.Size(88, 23);
            this.simpleButtonAllNo.TabIndex = 1;
            this.simpleButtonAllNo.Text = "No to &All";
            this.simpleButtonAllNo.Click += new System.EventHandler(this.simpleButtonAllNo_Click);
            // 
            // labelControlMessage
            // 
            this.labelControlMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlMessage.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControlMessage.ImeMode = System.Windows.Forms.ImeMode.On;
            this.labelControlMessage.LineColor = System.Drawing.Color.Silver;
            this.labelControlMessage.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.labelControlMessage.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControlMessage.LineVisible = true;
            this.labelControlMessage.Location = new System.Drawing.Point(12, 12);
            this.labelControlMessage.Name = "labelControlMessage";
            this.labelControlMessage.Size = new System.Drawing.Size(378, 43);
            this.labelControlMessage.TabIndex = 0;
            this.labelControlMessage.Text = "저장하시겠습니까?";
            // 
            // XtraFormAskSave
            // 
            this.AcceptButton = this.simpleButtonYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(403, 95);
            this.ControlBox = false;
            this.Controls.Add(this.labelControlMessage);
            this.Controls.Add(this.simpleButtonAllNo);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonNo);
            this.Controls.Add(this.simpleButtonYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormAskSave";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save file?";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the same No result as the No button and differs only in the flag it raises.
        /// </summary>
        private void simpleButtonAllNo_Click(object sender, EventArgs e)
        {
            Ask.SkipSaveQuestion = true;
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
