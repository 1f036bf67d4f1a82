namespace SyneTro
{
    partial class XtraFormEditorFind
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFormEditorFind));
            this.simpleButtonMark = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditSearchInSelection = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroupDirection = new DevExpress.XtraEditors.RadioGroup();
            this.checkEditMatchWholeWord = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMatchCase = new DevExpress.XtraEditors.CheckEdit();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonFindHistory = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditFindText = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroupSearchType = new DevExpress.XtraEditors.RadioGroup();
            this.memoEditHelp = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.popupMenuFindHistory = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditAppAllOpenFiles = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCount = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSearchInSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMatchWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMatchCase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFindText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSearchType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditHelp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFindHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAppAllOpenFiles.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonMark
            // 
            this.simpleButtonMark.Location = new System.Drawing.Point(394, 49);
            this.simpleButtonMark.Name = "simpleButtonMark";
            this.simpleButtonMark.Size = new System.Drawing.Size(87, 31);
            this.simpleButtonMark.TabIndex = 2;
            this.simpleButtonMark.Text = "Book&mark";
            this.simpleButtonMark.Click += new System.EventHandler(this.simpleButtonMark_Click);
            // 
            // checkEditSearchInSelection
            // 
            this.checkEditSearchInSelection.Location = new System.Drawing.Point(10, 216);
            this.checkEditSearchInSelection.Name = "checkEditSearchInSelection";
            this.checkEditSearchInSelection.Properties.Caption = "Search in selected text";
            this.checkEditSearchInSelection.Size = new System.Drawing.Size(168, 19);
            this.checkEditSearchInSelection.TabIndex = 6;
            // 
            // radioGroupDirection
            // 
            this.radioGroupDirection.EditValue = false;
            this.radioGroupDirection.Location = new System.Drawing.Point(267, 186);
            this.radioGroupDirection.Name = "radioGroupDirection";
            this.radioGroupDirection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupDirection.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupDirection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "&Up"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "&Down")});
            this.radioGroupDirection.Size = new System.Drawing.Size(95, 49);
            this.radioGroupDirection.TabIndex = 7;
            // 
            // checkEditMatchWholeWord
            // 
            this.checkEditMatchWholeWord.Location = new System.Drawing.Point(10, 191);
            this.checkEditMatchWholeWord.Name = "checkEditMatchWholeWord";
            this.checkEditMatchWholeWord.Properties.Caption = "Match whole word only";
            this.checkEditMatchWholeWord.Size = new System.Drawing.Size(138, 19);
            this.checkEditMatchWholeWord.TabIndex = 5;
            // 
            // checkEditMatchCase
            // 
            this.checkEditMatchCase.Location = new System.Drawing.Point(10, 166);
            this.checkEditMatchCase.Name = "checkEditMatchCase";
            this.checkEditMatchCase.Properties.Caption = "Match case";
            this.checkEditMatchCase.Size = new System.Drawing.Size(138, 19);
            this.checkEditMatchCase.TabIndex = 4;
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(19, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 14);
            this.labelControl1.TabIndex = 17;
            this.labelControl1.Text = "Find what";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancel.Image")));
            this.simpleButtonCancel.Location = new System.Drawing.Point(394, 222);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(87, 31);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonSearch
            // 
            this.simpleButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSearch.Image")));
            this.simpleButtonSearch.ImageIndex = 0;
            this.simpleButtonSearch.Location = new System.Drawing.Point(394, 12);
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Size = new System.Drawing.Size(87, 31);
            this.simpleButtonSearch.TabIndex = 1;
            this.simpleButtonSearch.Text = "&Search";
            this.simpleButtonSearch.Click += new System.EventHandler(this.simpleButtonSearch_Click);
            // 
            // simpleButtonFindHistory
            // 
            this.simpleButtonFindHistory.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonFindHistory.Image")));
            this.simpleButtonFindHistory.Location = new System.Drawing.Point(338, 12);
            this.simpleButtonFindHistory.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.simpleButtonFindHistory.Name = "simpleButtonFindHistory";
            this.simpleButtonFindHistory.Size = new System.Drawing.Size(24, 24);
            this.simpleButtonFindHistory.TabIndex = 1;
            this.simpleButtonFindHistory.TabStop = false;
            this.simpleButtonFindHistory.Click += new System.EventHandler(this.simpleButtonFindHistory_Click);
            // 
            // memoEditFindText
            // 
            this.memoEditFindText.Location = new System.Drawing.Point(12, 40);
            this.memoEditFindText.Name = "memoEditFindText";
            this.memoEditFindText.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEditFindText.Properties.WordWrap = false;
            this.memoEditFindText.Size = new System.Drawing.Size(350, 77);
            this.memoEditFindText.TabIndex = 0;
            this.memoEditFindText.EditValueChanged += new System.EventHandler(this.memoEditFindText_EditValueChanged);
            this.memoEditFindText.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.memoEditFindText_EditValueChanging);
            this.memoEditFindText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.memoEditFindText_KeyDown);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.radioGroupSearchType);
            this.groupControl1.Controls.Add(this.memoEditHelp);
            this.groupControl1.Location = new System.Drawing.Point(12, 259);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(469, 106);
            this.groupControl1.TabIndex = 8;
            this.groupControl1.Text = "Search Type";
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
            // memoEditHelp
            // 
            this.memoEditHelp.EditValue = "";
            this.memoEditHelp.Location = new System.Drawing.Point(148, 26);
            this.memoEditHelp.Name = "memoEditHelp";
            this.memoEditHelp.Properties.ReadOnly = true;
            this.memoEditHelp.Properties.WordWrap = false;
            this.memoEditHelp.Size = new System.Drawing.Size(316, 75);
            this.memoEditHelp.TabIndex = 1;
            this.memoEditHelp.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(267, 166);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(53, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Search to";
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.LineColor = System.Drawing.Color.Gray;
            this.labelControl4.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl4.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Vertical;
            this.labelControl4.LineVisible = true;
            this.labelControl4.Location = new System.Drawing.Point(368, 10);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(20, 243);
            this.labelControl4.TabIndex = 23;
            // 
            // popupMenuFindHistory
            // 
            this.popupMenuFindHistory.Manager = this.barManager;
            this.popupMenuFindHistory.Name = "popupMenuFindHistory";
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(495, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 379);
            this.barDockControlBottom.Size = new System.Drawing.Size(495, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 379);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(495, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 379);
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.LineColor = System.Drawing.Color.Gray;
            this.labelControl6.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl6.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControl6.LineVisible = true;
            this.labelControl6.Location = new System.Drawing.Point(12, 148);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(350, 12);
            this.labelControl6.TabIndex = 28;
            // 
            // checkEditAppAllOpenFiles
            // 
            this.checkEditAppAllOpenFiles.EditValue = true;
            this.checkEditAppAllOpenFiles.Location = new System.Drawing.Point(10, 123);
            this.checkEditAppAllOpenFiles.Name = "checkEditAppAllOpenFiles";
            this.checkEditAppAllOpenFiles.Properties.Caption = "Apply to all open files";
            this.checkEditAppAllOpenFiles.Size = new System.Drawing.Size(168, 19);
            this.checkEditAppAllOpenFiles.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.LineColor = System.Drawing.Color.Gray;
            this.labelControl2.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControl2.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(12, 241);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(350, 12);
            this.labelControl2.TabIndex = 28;
            // 
            // simpleButtonCount
            // 
            this.simpleButtonCount.Location = new System.Drawing.Point(394, 86);
            this.simpleButtonCount.Name = "simpleButtonCount";
            this.simpleButtonCount.Size = new System.Drawing.Size(87, 31);
            this.simpleButtonCount.TabIndex = 2;
            this.simpleButtonCount.Text = "Count";
            this.simpleButtonCount.Click += new System.EventHandler(this.simpleButtonCount_Click);
            // 
            // XtraFormEditorFind
            // 
            this.AcceptButton = this.simpleButtonSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(495, 379);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButtonFindHistory);
            this.Controls.Add(this.memoEditFindText);
            this.Controls.Add(this.simpleButtonCount);
            this.Controls.Add(this.simpleButtonMark);
            this.Controls.Add(this.checkEditAppAllOpenFiles);
            this.Controls.Add(this.checkEditSearchInSelection);
            this.Controls.Add(this.radioGroupDirection);
            this.Controls.Add(this.checkEditMatchWholeWord);
            this.Controls.Add(this.checkEditMatchCase);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonSearch);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormEditorFind";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFormEditorFind_FormClosing);
            this.Load += new System.EventHandler(this.XtraFormEditorFind_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSearchInSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMatchWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMatchCase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditFindText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSearchType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditHelp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuFindHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAppAllOpenFiles.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonMark;
        private DevExpress.XtraEditors.CheckEdit checkEditSearchInSelection;
        private DevExpress.XtraEditors.RadioGroup radioGroupDirection;
        private DevExpress.XtraEditors.CheckEdit checkEditMatchWholeWord;
        private DevExpress.XtraEditors.CheckEdit checkEditMatchCase;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFindHistory;
        private DevExpress.XtraEditors.MemoEdit memoEditFindText;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroupSearchType;
        private DevExpress.XtraEditors.MemoEdit memoEditHelp;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraBars.PopupMenu popupMenuFindHistory;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit checkEditAppAllOpenFiles;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCount;
    }
}
