namespace SyneTro.Highlighting
{
    partial class FormHighlightingStyleSetup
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHighlightingStyleSetup));
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControlStyle = new DevExpress.XtraEditors.GroupControl();
            this.checkEditStyleWave = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditStyleDash = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditStyleDot = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditStyleDashDot = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditStyleSolid = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditStrikeOut = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditBorder = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorEditColor = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.imageListBoxControlResult = new DevExpress.XtraEditors.ImageListBoxControl();
            this.checkEditHold = new DevExpress.XtraEditors.CheckEdit();
            this.imageComboBoxEditHighlightText = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageCollectionLayers = new DevExpress.Utils.ImageCollection(this.components);
            this.checkEditDoubleStrikeOut = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStyle)).BeginInit();
            this.groupControlStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStyleWave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStyleDash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStyleDot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStyleDashDot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStyleSolid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStrikeOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControlResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditHighlightText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDoubleStrikeOut.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(11, 75);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(572, 17);
            this.labelControl2.TabIndex = 3;
            // 
            // groupControlStyle
            // 
            this.groupControlStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControlStyle.Controls.Add(this.checkEditStyleWave);
            this.groupControlStyle.Controls.Add(this.checkEditStyleDash);
            this.groupControlStyle.Controls.Add(this.checkEditStyleDot);
            this.groupControlStyle.Controls.Add(this.checkEditStyleDashDot);
            this.groupControlStyle.Controls.Add(this.checkEditStyleSolid);
            this.groupControlStyle.Location = new System.Drawing.Point(11, 121);
            this.groupControlStyle.Margin = new System.Windows.Forms.Padding(2);
            this.groupControlStyle.Name = "groupControlStyle";
            this.groupControlStyle.Size = new System.Drawing.Size(170, 160);
            this.groupControlStyle.TabIndex = 6;
            this.groupControlStyle.Text = "Style";
            // 
            // checkEditStyleWave
            // 
            this.checkEditStyleWave.Location = new System.Drawing.Point(9, 121);
            this.checkEditStyleWave.Margin = new System.Windows.Forms.Padding(2);
            this.checkEditStyleWave.Name = "checkEditStyleWave";
            this.checkEditStyleWave.Properties.Caption = "Wave";
            this.checkEditStyleWave.Size = new System.Drawing.Size(106, 19);
            this.checkEditStyleWave.TabIndex = 4;
            this.checkEditStyleWave.CheckedChanged += new System.EventHandler(this.checkEditStyleWave_CheckedChanged);
            // 
            // checkEditStyleDash
            // 
            this.checkEditStyleDash.Location = new System.Drawing.Point(9, 98);
            this.checkEditStyleDash.Margin = new System.Windows.Forms.Padding(2);
            this.checkEditStyleDash.Name = "checkEditStyleDash";
            this.checkEditStyleDash.Properties.Caption = "Dash";
            this.checkEditStyleDash.Size = new System.Drawing.Size(106, 19);
            this.checkEditStyleDash.TabIndex = 3;
            this.checkEditStyleDash.CheckedChanged += new System.EventHandler(this.checkEditStyleDash_CheckedChanged);
            // 
            // checkEditStyleDot
            // 
            this.checkEditStyleDot.Location = new System.Drawing.Point(9, 75);
            this.checkEditStyleDot.Margin = new System.Windows.Forms.Padding(2);
            this.checkEditStyleDot.Name = "checkEditStyleDot";
            this.checkEditStyleDot.Properties.Caption = "Dot";
            this.checkEditStyleDot.Size = new System.Drawing.Size(106, 19);
            this.checkEditStyleDot.TabIndex = 2;
            this.checkEditStyleDot.CheckedChanged += new System.EventHandler(this.checkEditStyleDot_CheckedChanged);
            // 
            // checkEditStyleDashDot
            // 
            this.checkEditStyleDashDot.Location = new System.Drawing.Point(9, 52);
            this.checkEditStyleDashDot.Margin = new System.Windows.Forms.Padding(2);
            this.checkEditStyleDashDot.Name = "checkEditStyleDashDot";
            this.checkEditStyleDashDot.Properties.Caption = "Dash Dot";
            this.checkEditStyleDashDot.Size = new System.Drawing.Size(106, 19);
            this.checkEditStyleDashDot.TabIndex = 1;
            this.checkEditStyleDashDot.CheckedChanged += new System.EventHandler(this.checkEditStyleDashDot_CheckedChanged);
            // 
            // checkEditStyleSolid
            // 
            this.checkEditStyleSolid.Location = new System.Drawing.Point(9, 29);
            this.checkEditStyleSolid.Margin = new System.Windows.Forms.Padding(2);
            this.checkEditStyleSolid.Name = "checkEditStyleSolid";
            this.checkEditStyleSolid.Properties.Caption = "Solid";
            this.checkEditStyleSolid.Size = new System.Drawing.Size(106, 19);
            this.checkEditStyleSolid.TabIndex = 0;
            this.checkEditStyleSolid.CheckedChanged += new System.EventHandler(this.checkEditStyleSolid_CheckedChanged);
            // 
            // checkEditStrikeOut
            // 
            this.checkEditStrikeOut.Location = new System.Drawing.Point(94, 59);
            this.checkEditStrikeOut.Margin = new System.Windows.Forms.Padding(2);
            this.checkEditStrikeOut.Name = "checkEditStrikeOut";
            this.checkEditStrikeOut.Properties.Caption = "StrikeOut";
            this.checkEditStrikeOut.Size = new System.Drawing.Size(87, 19);
            this.checkEditStrikeOut.TabIndex = 1;
            this.checkEditStrikeOut.CheckedChanged += new System.EventHandler(this.checkEditStrikeOut_CheckedChanged);
            // 
            // checkEditBorder
            // 
            this.checkEditBorder.Location = new System.Drawing.Point(11, 59);
            this.checkEditBorder.Margin = new System.Windows.Forms.Padding(2);
            this.checkEditBorder.Name = "checkEditBorder";
            this.checkEditBorder.Properties.Caption = "Border";
            this.checkEditBorder.Size = new System.Drawing.Size(59, 19);
            this.checkEditBorder.TabIndex = 0;
            this.checkEditBorder.CheckedChanged += new System.EventHandler(this.checkEditBorder_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 99);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(27, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Color";
            // 
            // colorEditColor
            // 
            this.colorEditColor.EditValue = System.Drawing.Color.Empty;
            this.colorEditColor.Location = new System.Drawing.Point(44, 96);
            this.colorEditColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorEditColor.Name = "colorEditColor";
            this.colorEditColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditColor.Size = new System.Drawing.Size(137, 21);
            this.colorEditColor.TabIndex = 5;
            this.colorEditColor.EditValueChanged += new System.EventHandler(this.colorEditColor_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Vertical;
            this.labelControl3.LineVisible = true;
            this.labelControl3.Location = new System.Drawing.Point(185, 95);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(10, 185);
            this.labelControl3.TabIndex = 3;
            // 
            // imageListBoxControlResult
            // 
            this.imageListBoxControlResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.imageListBoxControlResult.HorizontalScrollbar = true;
            this.imageListBoxControlResult.Location = new System.Drawing.Point(199, 95);
            this.imageListBoxControlResult.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.imageListBoxControlResult.Name = "imageListBoxControlResult";
            this.imageListBoxControlResult.Size = new System.Drawing.Size(384, 186);
            this.imageListBoxControlResult.TabIndex = 7;
            this.imageListBoxControlResult.SelectedIndexChanged += new System.EventHandler(this.imageListBoxControlResult_SelectedIndexChanged);
            this.imageListBoxControlResult.Click += new System.EventHandler(this.imageListBoxControlResult_Click);
            // 
            // checkEditHold
            // 
            this.checkEditHold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEditHold.Location = new System.Drawing.Point(530, 12);
            this.checkEditHold.Margin = new System.Windows.Forms.Padding(2);
            this.checkEditHold.Name = "checkEditHold";
            this.checkEditHold.Properties.Caption = "Hold";
            this.checkEditHold.Size = new System.Drawing.Size(53, 19);
            this.checkEditHold.TabIndex = 1;
            this.checkEditHold.CheckedChanged += new System.EventHandler(this.checkEditHold_CheckedChanged);
            // 
            // imageComboBoxEditHighlightText
            // 
            this.imageComboBoxEditHighlightText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.imageComboBoxEditHighlightText.Location = new System.Drawing.Point(11, 12);
            this.imageComboBoxEditHighlightText.Name = "imageComboBoxEditHighlightText";
            this.imageComboBoxEditHighlightText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.imageComboBoxEditHighlightText.Properties.SmallImages = this.imageCollectionLayers;
            this.imageComboBoxEditHighlightText.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.imageComboBoxEditHighlightText_Properties_ButtonClick);
            this.imageComboBoxEditHighlightText.Size = new System.Drawing.Size(514, 21);
            this.imageComboBoxEditHighlightText.TabIndex = 8;
            this.imageComboBoxEditHighlightText.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEditHighlightText_SelectedIndexChanged);
            // 
            // imageCollectionLayers
            // 
            this.imageCollectionLayers.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionLayers.ImageStream")));
            // 
            // checkEditDoubleStrikeOut
            // 
            this.checkEditDoubleStrikeOut.Location = new System.Drawing.Point(197, 59);
            this.checkEditDoubleStrikeOut.Margin = new System.Windows.Forms.Padding(2);
            this.checkEditDoubleStrikeOut.Name = "checkEditDoubleStrikeOut";
            this.checkEditDoubleStrikeOut.Properties.Caption = "Double StrikeOut";
            this.checkEditDoubleStrikeOut.Size = new System.Drawing.Size(121, 19);
            this.checkEditDoubleStrikeOut.TabIndex = 1;
            this.checkEditDoubleStrikeOut.CheckedChanged += new System.EventHandler(this.checkEditDoubleStrikeOut_CheckedChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.LineVisible = true;
            this.labelControl4.Location = new System.Drawing.Point(11, 38);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(572, 17);
            this.labelControl4.TabIndex = 3;
            // 
            // FormHighlightingStyleSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 291);
            this.Controls.Add(this.imageComboBoxEditHighlightText);
            this.Controls.Add(this.imageListBoxControlResult);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.groupControlStyle);
            this.Controls.Add(this.checkEditHold);
            this.Controls.Add(this.checkEditDoubleStrikeOut);
            this.Controls.Add(this.checkEditStrikeOut);
            this.Controls.Add(this.checkEditBorder);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.colorEditColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(610, 330);
            this.Name = "FormHighlightingStyleSetup";
            this.Opacity = 0.95D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Highlighting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHighlightingStyleSetup_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.FormHighlightingStyleSetup_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormHighlightingStyleSetup_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStyle)).EndInit();
            this.groupControlStyle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStyleWave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStyleDash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStyleDot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStyleDashDot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStyleSolid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStrikeOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControlResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditHighlightText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDoubleStrikeOut.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControlStyle;
        private DevExpress.XtraEditors.CheckEdit checkEditStyleWave;
        private DevExpress.XtraEditors.CheckEdit checkEditStyleDash;
        private DevExpress.XtraEditors.CheckEdit checkEditStyleDot;
        private DevExpress.XtraEditors.CheckEdit checkEditStyleDashDot;
        private DevExpress.XtraEditors.CheckEdit checkEditStyleSolid;
        private DevExpress.XtraEditors.CheckEdit checkEditStrikeOut;
        private DevExpress.XtraEditors.CheckEdit checkEditBorder;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ColorEdit colorEditColor;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ImageListBoxControl imageListBoxControlResult;
        private DevExpress.XtraEditors.CheckEdit checkEditHold;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditHighlightText;
        private DevExpress.Utils.ImageCollection imageCollectionLayers;
        private DevExpress.XtraEditors.CheckEdit checkEditDoubleStrikeOut;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
