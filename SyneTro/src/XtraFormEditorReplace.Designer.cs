namespace SyneTro
{
    partial class XtraFormEditorReplace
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFormEditorReplace));
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReplace = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonReplaceAll = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditMatchWholeWord = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMatchCase = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditSearchInSelection = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroupDirection = new DevExpress.XtraEditors.RadioGroup();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.memoEditFindText = new DevExpress.XtraEditors.MemoEdit();
            this.memoEditReplaceText = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButtonFindHistory = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReplaceHistory = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonChangeFindReplaceText = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditPreserveCase = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroupSearchType = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.memoEditHelp = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.popupMenuFindHistory = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuReplaceHistory = new DevExpress.XtraBars.PopupMenu(this.components);
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMatchWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMatchCase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSearchInSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFindText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditReplaceText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPreserveCase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSearchType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditHelp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFindHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuReplaceHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancel.Image")));
            this.simpleButtonCancel.Location = new System.Drawing.Point(417, 175);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(87, 27);
            this.simpleButtonCancel.TabIndex = 4;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonReplace
            // 
            this.simpleButtonReplace.ImageIndex = 0;
            this.simpleButtonReplace.Location = new System.Drawing.Point(417, 12);
            this.simpleButtonReplace.Name = "simpleButtonReplace";
            this.simpleButtonReplace.Size = new System.Drawing.Size(87, 27);
            this.simpleButtonReplace.TabIndex = 2;
            this.simpleButtonReplace.Text = "&Start";
            this.simpleButtonReplace.Click += new System.EventHandler(this.simpleButtonReplace_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 120);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(70, 14);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Replace with";
            // 
            // simpleButtonReplaceAll
            // 
            this.simpleButtonReplaceAll.ImageIndex = 0;
            this.simpleButtonReplaceAll.Location = new System.Drawing.Point(417, 45);
            this.simpleButtonReplaceAll.Name = "simpleButtonReplaceAll";
            this.simpleButtonReplaceAll.Size = new System.Drawing.Size(87, 27);
            this.simpleButtonReplaceAll.TabIndex = 3;
            this.simpleButtonReplaceAll.Text = "Replace &all";
            this.simpleButtonReplaceAll.Click += new System.EventHandler(this.simpleButtonReplaceAll_Click);
            // 
            // checkEditMatchWholeWord
            // 
            this.checkEditMatchWholeWord.Location = new System.Drawing.Point(11, 274);
            this.checkEditMatchWholeWord.Name = "checkEditMatchWholeWord";
            this.checkEditMatchWholeWord.Properties.Caption = "Match whole word only";
            this.checkEditMatchWholeWord.Size = new System.Drawing.Size(138, 19);
            this.checkEditMatchWholeWord.TabIndex = 6;
            // 
            // checkEditMatchCase
            // 
            this.checkEditMatchCase.Location = new System.Drawing.Point(11, 249);
            this.checkEditMatchCase.Name = "checkEditMatchCase";
            this.checkEditMatchCase.Properties.Caption = "Match case";
            this.checkEditMatchCase.Size = new System.Drawing.Size(138, 19);
            this.checkEditMatchCase.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 14);
            this.labelControl1.TabIndex = 21;
            this.labelControl1.Text = "Find what : ";
            // 
            // checkEditSearchInSelection
            // 
            this.checkEditSearchInSelection.Location = new System.Drawing.Point(180, 247);
            this.checkEditSearchInSelection.Name = "checkEditSearchInSelection";
            this.checkEditSearchInSelection.Properties.Caption = "Replace in selected text";
            this.checkEditSearchInSelection.Size = new System.Drawing.Size(168, 19);
            this.checkEditSearchInSelection.TabIndex = 7;
            // 
            // radioGroupDirection
            // 
            this.radioGroupDirection.EditValue = false;
            this.radioGroupDirection.Location = new System.Drawing.Point(391, 249);
            this.radioGroupDirection.Name = "radioGroupDirection";
            this.radioGroupDirection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupDirection.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupDirection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "&Up"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "&Down")});
            this.radioGroupDirection.Size = new System.Drawing.Size(95, 46);
            this.radioGroupDirection.TabIndex = 9;
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // memoEditFindText
            // 
            this.memoEditFindText.Location = new System.Drawing.Point(12, 37);
            this.memoEditFindText.Name = "memoEditFindText";
            this.memoEditFindText.Properties.AcceptsReturn = false;
            this.memoEditFindText.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEditFindText.Properties.WordWrap = false;
            this.memoEditFindText.Size = new System.Drawing.Size(373, 62);
            this.memoEditFindText.TabIndex = 0;
            this.memoEditFindText.EditValueChanged += new System.EventHandler(this.memoEditFindText_EditValueChanged);
            this.memoEditFindText.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.memoEditFindText_EditValueChanging);
            this.memoEditFindText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.memoEditFindText_KeyDown);
            // 
            // memoEditReplaceText
            // 
            this.memoEditReplaceText.Location = new System.Drawing.Point(12, 140);
            this.memoEditReplaceText.Name = "memoEditReplaceText";
            this.memoEditReplaceText.Properties.AcceptsReturn = false;
            this.memoEditReplaceText.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEditReplaceText.Properties.WordWrap = false;
            this.memoEditReplaceText.Size = new System.Drawing.Size(373, 62);
            this.memoEditReplaceText.TabIndex = 1;
            this.memoEditReplaceText.EditValueChanged += new System.EventHandler(this.memoEditReplaceText_EditValueChanged);
            this.memoEditReplaceText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.memoEditReplaceText_KeyDown);
            // 
            // simpleButtonFindHistory
            // 
            this.simpleButtonFindHistory.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonFindHistory.Image")));
            this.simpleButtonFindHistory.Location = new System.Drawing.Point(361, 9);
            this.simpleButtonFindHistory.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.simpleButtonFindHistory.Name = "simpleButtonFindHistory";
            this.simpleButtonFindHistory.Size = new System.Drawing.Size(24, 24);
            this.simpleButtonFindHistory.TabIndex = 0;
            this.simpleButtonFindHistory.TabStop = false;
            this.simpleButtonFindHistory.Click += new System.EventHandler(this.simpleButtonFindHistory_Click);
            // 
            // simpleButtonReplaceHistory
            // 
            this.simpleButtonReplaceHistory.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonReplaceHistory.Image")));
            this.simpleButtonReplaceHistory.Location = new System.Drawing.Point(361, 112);
            this.simpleButtonReplaceHistory.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.simpleButtonReplaceHistory.Name = "simpleButtonReplaceHistory";
            this.simpleButtonReplaceHistory.Size = new System.Drawing.Size(24, 24);
            this.simpleButtonReplaceHistory.TabIndex = 3;
            this.simpleButtonReplaceHistory.TabStop = false;
            this.simpleButtonReplaceHistory.Click += new System.EventHandler(this.simpleButtonReplaceHistory_Click);
            // 
            // simpleButtonChangeFindReplaceText
            // 
            this.simpleButtonChangeFindReplaceText.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonChangeFindReplaceText.Image")));
            this.simpleButtonChangeFindReplaceText.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonChangeFindReplaceText.Location = new System.Drawing.Point(166, 105);
            this.simpleButtonChangeFindReplaceText.Name = "simpleButtonChangeFindReplaceText";
            this.simpleButtonChangeFindReplaceText.Size = new System.Drawing.Size(29, 29);
            this.simpleButtonChangeFindReplaceText.TabIndex = 2;
            this.simpleButtonChangeFindReplaceText.TabStop = false;
            this.simpleButtonChangeFindReplaceText.Click += new System.EventHandler(this.simpleButtonChangeFindReplaceText_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(391, 229);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(53, 14);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "Search to";
            // 
            // checkEditPreserveCase
            // 
            this.checkEditPreserveCase.Location = new System.Drawing.Point(180, 274);
            this.checkEditPreserveCase.Name = "checkEditPreserveCase";
            this.checkEditPreserveCase.Properties.Caption = "Preserve Case";
            this.checkEditPreserveCase.Size = new System.Drawing.Size(168, 19);
            this.checkEditPreserveCase.TabIndex = 8;
            // 
            // radioGroupSearchType
            // 
            this.radioGroupSearchType.EditValue = "N";
            this.radioGroupSearchType.Location = new System.Drawing.Point(5, 26);
            this.radioGroupSearchType.Name = "radioGroupSearchType";
            this.radioGroupSearchType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("N", "Normal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("R", "Regular Expression"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("W", "Wildcard")});
            this.radioGroupSearchType.Size = new System.Drawing.Size(137, 75);
            this.radioGroupSearchType.TabIndex = 0;
            this.radioGroupSearchType.SelectedIndexChanged += new System.EventHandler(this.radioGroupSearchType_SelectedIndexChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.radioGroupSearchType);
            this.groupControl1.Controls.Add(this.memoEditHelp);
            this.groupControl1.Location = new System.Drawing.Point(12, 301);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(492, 106);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = "Search Type";
            // 
            // memoEditHelp
            // 
            this.memoEditHelp.EditValue = "";
            this.memoEditHelp.Location = new System.Drawing.Point(148, 26);
            this.memoEditHelp.Name = "memoEditHelp";
            this.memoEditHelp.Properties.ReadOnly = true;
            this.memoEditHelp.Properties.WordWrap = false;
            this.memoEditHelp.Size = new System.Drawing.Size(339, 75);
            this.memoEditHelp.TabIndex = 1;
            this.memoEditHelp.TabStop = false;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.LineColor = System.Drawing.Color.Gray;
            this.labelControl4.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl4.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Vertical;
            this.labelControl4.LineVisible = true;
            this.labelControl4.Location = new System.Drawing.Point(391, 9);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(20, 193);
            this.labelControl4.TabIndex = 22;
            // 
            // popupMenuFindHistory
            // 
            this.popupMenuFindHistory.Manager = this.barManager;
            this.popupMenuFindHistory.Name = "popupMenuFindHistory";
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControl1);
            this.barManager.DockControls.Add(this.barDockControl2);
            this.barManager.DockControls.Add(this.barDockControl3);
            this.barManager.DockControls.Add(this.barDockControl4);
            this.barManager.Form = this;
            this.barManager.MaxItemId = 0;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(515, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 421);
            this.barDockControl2.Size = new System.Drawing.Size(515, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 421);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(515, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 421);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(515, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 421);
            this.barDockControlBottom.Size = new System.Drawing.Size(515, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 421);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(515, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 421);
            // 
            // popupMenuReplaceHistory
            // 
            this.popupMenuReplaceHistory.Manager = this.barManager;
            this.popupMenuReplaceHistory.Name = "popupMenuReplaceHistory";
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.LineColor = System.Drawing.Color.Gray;
            this.labelControl6.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl6.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControl6.LineVisible = true;
            this.labelControl6.Location = new System.Drawing.Point(12, 208);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(492, 12);
            this.labelControl6.TabIndex = 22;
            // 
            // XtraFormEditorReplace
            // 
            this.AcceptButton = this.simpleButtonReplace;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(515, 421);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButtonChangeFindReplaceText);
            this.Controls.Add(this.simpleButtonReplaceHistory);
            this.Controls.Add(this.simpleButtonFindHistory);
            this.Controls.Add(this.memoEditReplaceText);
            this.Controls.Add(this.memoEditFindText);
            this.Controls.Add(this.radioGroupDirection);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.checkEditPreserveCase);
            this.Controls.Add(this.checkEditSearchInSelection);
            this.Controls.Add(this.checkEditMatchWholeWord);
            this.Controls.Add(this.checkEditMatchCase);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonReplaceAll);
            this.Controls.Add(this.simpleButtonReplace);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormEditorReplace";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Replace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFormEditorReplace_FormClosing);
            this.Load += new System.EventHandler(this.XtraFormEditorReplace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMatchWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMatchCase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSearchInSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFindText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditReplaceText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPreserveCase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSearchType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditHelp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFindHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuReplaceHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReplace;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReplaceAll;
        private DevExpress.XtraEditors.CheckEdit checkEditMatchWholeWord;
        private DevExpress.XtraEditors.CheckEdit checkEditMatchCase;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditSearchInSelection;
        private DevExpress.XtraEditors.RadioGroup radioGroupDirection;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChangeFindReplaceText;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReplaceHistory;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFindHistory;
        private DevExpress.XtraEditors.MemoEdit memoEditReplaceText;
        private DevExpress.XtraEditors.MemoEdit memoEditFindText;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit checkEditPreserveCase;
        private DevExpress.XtraEditors.RadioGroup radioGroupSearchType;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.MemoEdit memoEditHelp;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenuFindHistory;
        private DevExpress.XtraBars.PopupMenu popupMenuReplaceHistory;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraEditors.LabelControl labelControl6;

    }
}
