/*
 * A small dialog for editing a date/time format string with a live preview. The constructor puts
 * the given format into the text box and applies it to a read-only date editor showing the current
 * time. When the text box loses focus, its Validating handler re-applies the text as the preview's
 * formats and mask. If that throws, it shows the error beside the box and cancels validation. OK
 * raises FormatChanged with the typed text and closes the form. Cancel closes through the form's
 * CancelButton without raising the event, so subscribers must attach before OK is pressed to
 * receive the value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace SyneTro.Setup
{
    public class XtraFormInputDateTimeFormat : DevExpress.XtraEditors.XtraForm
    {
        DevExpress.XtraEditors.LabelControl labelControlDate;
        DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        DevExpress.XtraEditors.DateEdit dateEditDateTime;
        DevExpress.XtraEditors.SimpleButton buttonOK;
        DevExpress.XtraEditors.SimpleButton buttonCancel;
        DevExpress.XtraEditors.LabelControl labelControl2;
        DevExpress.XtraEditors.ButtonEdit buttonEditDateTime;
        DevExpress.XtraEditors.LabelControl labelControl1;
        DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        



        public delegate void FormatChangedHandler(string format);
        /// <summary>
        /// Raised only from the OK handler, carrying the format box's text as typed.
        /// </summary>
        public event FormatChangedHandler FormatChanged;


        private System.ComponentModel.IContainer components = null;

        public XtraFormInputDateTimeFormat(string format_string)
        {
            InitializeComponent();

            // Replaces the designer's starting text "yyyy-MM-dd hh:mm:ss" with the caller's
            // format.
            buttonEditDateTime.Text = format_string;

            this.dateEditDateTime.Properties.DisplayFormat.FormatString = format_string;
            this.dateEditDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDateTime.Properties.EditFormat.FormatString = format_string;
            this.dateEditDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDateTime.Properties.Mask.EditMask = format_string;
            // The mask doubles as the display format, so the preview is shown the way the mask
            // reads.
            this.dateEditDateTime.Properties.Mask.UseMaskAsDisplayFormat = true;

            // The preview shows the moment the dialog opened and is not refreshed afterward.
            dateEditDateTime.DateTime = DateTime.Now;

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {

            // The null check skips raising the event when nothing has subscribed.
            if (FormatChanged != null) FormatChanged(buttonEditDateTime.Text);

            this.Close();
        }


        //Validation for date and time.
        private void buttonEditDateTime_Validating(object sender, CancelEventArgs e)
        {
            // clear the error flag.
            dxErrorProvider.ClearErrors();

            // Any exception from assigning the new format or mask puts its message on the text
            // box. Setting Cancel then keeps focus in the box, so an unusable format can't be left
            // by tabbing away.
            try {
                // Attempt to put a text in a date-time edit, to check whether it complies with 
                // display and edit formats.
                this.dateEditDateTime.Properties.DisplayFormat.FormatString = this.buttonEditDateTime.Text;
                this.dateEditDateTime.Properties.EditFormat.FormatString = this.buttonEditDateTime.Text;
                this.dateEditDateTime.Properties.Mask.EditMask = this.buttonEditDateTime.Text;

            } catch (System.Exception ex) {
                dxErrorProvider.SetError(this.buttonEditDateTime, ex.Message);
                e.Cancel = true;
            }

        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            // Moves focus back to the format box.
            this.buttonEditDateTime.Focus();
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The error provider belongs to components, so it is released here along with the
            // container.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFormInputDateTimeFormat));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.labelControlDate = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditDateTime = new DevExpress.XtraEditors.DateEdit();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditDateTime = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlDate
            // 
            this.labelControlDate.Location = new System.Drawing.Point(20, 15);
            this.labelControlDate.Name = "labelControlDate";
            this.labelControlDate.Size = new System.Drawing.Size(82, 14);
            this.labelControlDate.TabIndex = 14;
            this.labelControlDate.Text = "Format String :";
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(12, 82);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 2;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            // 
            // dateEditDateTime
            // 
            this.dateEditDateTime.EditValue = null;
            this.dateEditDateTime.Location = new System.Drawing.Point(108, 39);
            this.dateEditDateTime.Name = "dateEditDateTime";
            this.dateEditDateTime.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dateEditDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDateTime.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dateEditDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDateTime.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.dateEditDateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dateEditDateTime.Properties.ReadOnly = true;
            this.dateEditDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDateTime.Size = new System.Drawing.Size(190, 21);
            this.dateEditDateTime.TabIndex = 1;
            this.dateEditDateTime.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Image")));
            this.buttonOK.Location = new System.Drawing.Point(142, 82);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "확인";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.Location = new System.Drawing.Point(223, 82);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "취소(&C)";
            // 
            // labelControl2
            // 
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(12, 66);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Size = new System.Drawing.Size(286, 10);
            this.labelControl2.TabIndex = 17;
            // 
            // buttonEditDateTime
            // 
            this.buttonEditDateTime.EditValue = "yyyy-MM-dd hh:mm:ss";
            this.buttonEditDateTime.Location = new System.Drawing.Point(108, 12);
            this.buttonEditDateTime.Name = "buttonEditDateTime";
            this.buttonEditDateTime.Size = new System.Drawing.Size(190, 21);
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem1.Text = "Date format String";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.buttonEditDateTime.SuperTip = superToolTip1;
            this.buttonEditDateTime.TabIndex = 0;
            this.buttonEditDateTime.Validating += new System.ComponentModel.CancelEventHandler(this.buttonEditDateTime_Validating);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(51, 42);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(51, 14);
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "Preview :";
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // XtraFormInputDateTimeFormat
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(310, 117);
            this.Controls.Add(this.dateEditDateTime);
            this.Controls.Add(this.buttonEditDateTime);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControlDate);
            this.Controls.Add(this.simpleButtonDefault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormInputDateTimeFormat";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DateTime Format";
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
