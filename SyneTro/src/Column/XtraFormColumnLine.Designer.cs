namespace SyneTro.Column
{
  partial class XtraFormColumnLine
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFormColumnLine));
      this.imageListBoxControlGuide = new DevExpress.XtraEditors.ImageListBoxControl();
      this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonCalcel = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
      this.spinEditColumn = new DevExpress.XtraEditors.SpinEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.colorEditColor = new DevExpress.XtraEditors.ColorEdit();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxEditDashStyle = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.textEditIncrement = new DevExpress.XtraEditors.TextEdit();
      ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControlGuide)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditColumn.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorEditColor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDashStyle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditIncrement.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // imageListBoxControlGuide
      // 
      this.imageListBoxControlGuide.ImageList = this.imageCollection;
      this.imageListBoxControlGuide.Location = new System.Drawing.Point(12, 12);
      this.imageListBoxControlGuide.Name = "imageListBoxControlGuide";
      this.imageListBoxControlGuide.Size = new System.Drawing.Size(161, 130);
      this.imageListBoxControlGuide.TabIndex = 0;
      this.imageListBoxControlGuide.SelectedIndexChanged += new System.EventHandler(this.imageListBoxControlGuide_SelectedIndexChanged);
      // 
      // imageCollection
      // 
      this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
      // 
      // labelControl2
      // 
      this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControl2.LineColor = System.Drawing.Color.Gray;
      this.labelControl2.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
      this.labelControl2.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Vertical;
      this.labelControl2.LineVisible = true;
      this.labelControl2.Location = new System.Drawing.Point(179, 12);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(14, 241);
      this.labelControl2.TabIndex = 2;
      // 
      // simpleButtonCalcel
      // 
      this.simpleButtonCalcel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.simpleButtonCalcel.Location = new System.Drawing.Point(206, 227);
      this.simpleButtonCalcel.Name = "simpleButtonCalcel";
      this.simpleButtonCalcel.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCalcel.TabIndex = 9;
      this.simpleButtonCalcel.Text = "Cancel";
      // 
      // simpleButtonOK
      // 
      this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.simpleButtonOK.Location = new System.Drawing.Point(206, 196);
      this.simpleButtonOK.Name = "simpleButtonOK";
      this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonOK.TabIndex = 8;
      this.simpleButtonOK.Text = "OK";
      this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
      // 
      // labelControl5
      // 
      this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControl5.LineColor = System.Drawing.Color.Gray;
      this.labelControl5.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
      this.labelControl5.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
      this.labelControl5.LineVisible = true;
      this.labelControl5.Location = new System.Drawing.Point(199, 169);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(82, 21);
      this.labelControl5.TabIndex = 2;
      // 
      // simpleButtonNew
      // 
      this.simpleButtonNew.Location = new System.Drawing.Point(206, 60);
      this.simpleButtonNew.Name = "simpleButtonNew";
      this.simpleButtonNew.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonNew.TabIndex = 2;
      this.simpleButtonNew.Text = "New";
      this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonNew_Click);
      // 
      // simpleButtonDelete
      // 
      this.simpleButtonDelete.Location = new System.Drawing.Point(206, 89);
      this.simpleButtonDelete.Name = "simpleButtonDelete";
      this.simpleButtonDelete.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonDelete.TabIndex = 3;
      this.simpleButtonDelete.Text = "Delete";
      this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
      // 
      // spinEditColumn
      // 
      this.spinEditColumn.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditColumn.Location = new System.Drawing.Point(73, 148);
      this.spinEditColumn.Name = "spinEditColumn";
      this.spinEditColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditColumn.Properties.DisplayFormat.FormatString = "N0";
      this.spinEditColumn.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.spinEditColumn.Properties.EditFormat.FormatString = "N0";
      this.spinEditColumn.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.spinEditColumn.Properties.Increment = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.spinEditColumn.Properties.IsFloatValue = false;
      this.spinEditColumn.Properties.Mask.EditMask = "N00";
      this.spinEditColumn.Size = new System.Drawing.Size(100, 21);
      this.spinEditColumn.TabIndex = 4;
      this.spinEditColumn.EditValueChanged += new System.EventHandler(this.spinEditColumn_EditValueChanged);
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(27, 151);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(40, 14);
      this.labelControl1.TabIndex = 10;
      this.labelControl1.Text = "Column";
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(40, 178);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(27, 14);
      this.labelControl3.TabIndex = 10;
      this.labelControl3.Text = "Color";
      // 
      // colorEditColor
      // 
      this.colorEditColor.EditValue = System.Drawing.Color.Empty;
      this.colorEditColor.Location = new System.Drawing.Point(73, 175);
      this.colorEditColor.Name = "colorEditColor";
      this.colorEditColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorEditColor.Size = new System.Drawing.Size(100, 21);
      this.colorEditColor.TabIndex = 5;
      this.colorEditColor.EditValueChanged += new System.EventHandler(this.colorEditColor_EditValueChanged);
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(40, 205);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(28, 14);
      this.labelControl4.TabIndex = 10;
      this.labelControl4.Text = "Type";
      // 
      // comboBoxEditType
      // 
      this.comboBoxEditType.Location = new System.Drawing.Point(73, 202);
      this.comboBoxEditType.Name = "comboBoxEditType";
      this.comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditType.Size = new System.Drawing.Size(100, 21);
      this.comboBoxEditType.TabIndex = 6;
      this.comboBoxEditType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditType_SelectedIndexChanged);
      // 
      // labelControl6
      // 
      this.labelControl6.Location = new System.Drawing.Point(10, 232);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(57, 14);
      this.labelControl6.TabIndex = 13;
      this.labelControl6.Text = "Dash Style";
      // 
      // comboBoxEditDashStyle
      // 
      this.comboBoxEditDashStyle.Location = new System.Drawing.Point(73, 229);
      this.comboBoxEditDashStyle.Name = "comboBoxEditDashStyle";
      this.comboBoxEditDashStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditDashStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditDashStyle.Size = new System.Drawing.Size(100, 21);
      this.comboBoxEditDashStyle.TabIndex = 7;
      this.comboBoxEditDashStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDashStyle_SelectedIndexChanged);
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(206, 12);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(57, 14);
      this.labelControl7.TabIndex = 10;
      this.labelControl7.Text = "Increment";
      // 
      // textEditIncrement
      // 
      this.textEditIncrement.EditValue = "4";
      this.textEditIncrement.Location = new System.Drawing.Point(206, 32);
      this.textEditIncrement.Name = "textEditIncrement";
      this.textEditIncrement.Properties.Appearance.Options.UseTextOptions = true;
      this.textEditIncrement.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.textEditIncrement.Properties.DisplayFormat.FormatString = "N00";
      this.textEditIncrement.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.textEditIncrement.Properties.EditFormat.FormatString = "N00";
      this.textEditIncrement.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.textEditIncrement.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.textEditIncrement.Properties.MaxLength = 3;
      this.textEditIncrement.Size = new System.Drawing.Size(75, 21);
      this.textEditIncrement.TabIndex = 1;
      this.textEditIncrement.EditValueChanged += new System.EventHandler(this.textEditIncrement_EditValueChanged);
      // 
      // XtraFormColumnLine
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.simpleButtonCalcel;
      this.ClientSize = new System.Drawing.Size(293, 265);
      this.Controls.Add(this.textEditIncrement);
      this.Controls.Add(this.labelControl6);
      this.Controls.Add(this.comboBoxEditDashStyle);
      this.Controls.Add(this.comboBoxEditType);
      this.Controls.Add(this.colorEditColor);
      this.Controls.Add(this.labelControl4);
      this.Controls.Add(this.labelControl3);
      this.Controls.Add(this.labelControl7);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.spinEditColumn);
      this.Controls.Add(this.simpleButtonNew);
      this.Controls.Add(this.simpleButtonDelete);
      this.Controls.Add(this.simpleButtonOK);
      this.Controls.Add(this.simpleButtonCalcel);
      this.Controls.Add(this.labelControl5);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.imageListBoxControlGuide);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "XtraFormColumnLine";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Column Guide Line";
      ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControlGuide)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditColumn.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorEditColor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDashStyle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditIncrement.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraEditors.ImageListBoxControl imageListBoxControlGuide;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCalcel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
    private DevExpress.XtraEditors.SpinEdit spinEditColumn;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.ColorEdit colorEditColor;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditType;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDashStyle;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.TextEdit textEditIncrement;
  }
}
