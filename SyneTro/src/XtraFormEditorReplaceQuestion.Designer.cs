namespace SyneTro
{
   partial class XtraFormEditorReplaceQuestion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// replace question  앞으로 누르기 버튼
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonFindNext;
        /// <summary>
        /// replace 버튼
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonReplace;
        /// <summary>
        /// replace all 버튼
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonReplaceAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFormEditorReplaceQuestion));
            this.simpleButtonFindNext = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReplace = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReplaceAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // simpleButtonFindNext
            // 
            this.simpleButtonFindNext.Location = new System.Drawing.Point(12, 6);
            this.simpleButtonFindNext.Name = "simpleButtonFindNext";
            this.simpleButtonFindNext.Size = new System.Drawing.Size(82, 27);
            this.simpleButtonFindNext.TabIndex = 0;
            this.simpleButtonFindNext.Text = "Find &Next";
            this.simpleButtonFindNext.Click += new System.EventHandler(this.simpleButtonFindNext_Click);
            // 
            // simpleButtonReplace
            // 
            this.simpleButtonReplace.Location = new System.Drawing.Point(100, 6);
            this.simpleButtonReplace.Name = "simpleButtonReplace";
            this.simpleButtonReplace.Size = new System.Drawing.Size(82, 27);
            this.simpleButtonReplace.TabIndex = 1;
            this.simpleButtonReplace.Text = "&Replace";
            this.simpleButtonReplace.Click += new System.EventHandler(this.simpleButtonReplace_Click);
            // 
            // simpleButtonReplaceAll
            // 
            this.simpleButtonReplaceAll.Location = new System.Drawing.Point(188, 6);
            this.simpleButtonReplaceAll.Name = "simpleButtonReplaceAll";
            this.simpleButtonReplaceAll.Size = new System.Drawing.Size(109, 27);
            this.simpleButtonReplaceAll.TabIndex = 2;
            this.simpleButtonReplaceAll.Text = "Replace &All";
            this.simpleButtonReplaceAll.Click += new System.EventHandler(this.simpleButtonReplaceAll_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancel.Image")));
            this.simpleButtonCancel.Location = new System.Drawing.Point(303, 6);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(70, 27);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // XtraFormEditorReplaceQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(385, 40);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonReplaceAll);
            this.Controls.Add(this.simpleButtonReplace);
            this.Controls.Add(this.simpleButtonFindNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormEditorReplaceQuestion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Replace";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
