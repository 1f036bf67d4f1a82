/*
 * A settings panel with date and time format text boxes, a read-only date preview, a Default
 * button, and a color picker for the execute line. InitializeComponent builds the layout and wires
 * the format boxes' change and validation events. The constructor must call it before any control
 * is touched. The change handlers check the Loading flag first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyneTro;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;

namespace SyneTro.Setup
{
    public class SetupDateTime : DevExpress.XtraEditors.XtraUserControl
    {
        DevExpress.XtraEditors.DateEdit dateEditDateTime;
        DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        DevExpress.XtraEditors.TextEdit textEditDateFormat;
        DevExpress.XtraEditors.LabelControl labelControlDate;
        DevExpress.XtraEditors.TextEdit textEditTimeFormat;
        DevExpress.XtraEditors.LabelControl labelControl1;
        DevExpress.XtraEditors.LabelControl labelControl2;
        DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        DevExpress.XtraEditors.ColorEdit colorEdit1;
        DevExpress.XtraEditors.LabelControl labelControl3;

        /// <summary>
        /// While true, both format EditValueChanged handlers return at their first line; it starts
        /// false.
        /// </summary>
        bool Loading = false;

        private System.ComponentModel.IContainer components = null;

        public SetupDateTime()
        {
            // Creates, places and wires every child control; all control fields stay null until
            // this runs.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The error provider was created inside components, so disposing the container
            // releases it too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dateEditDateTime = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDateFormat = new DevExpress.XtraEditors.TextEdit();
            this.labelControlDate = new DevExpress.XtraEditors.LabelControl();
            this.textEditTimeFormat = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.colorEdit1 = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDateFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTimeFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEditDateTime
            // 
            this.dateEditDateTime.EditValue = null;
            this.dateEditDateTime.Location = new System.Drawing.Point(272, 41);
            this.dateEditDateTime.Name = "dateEditDateTime";
            this.dateEditDateTime.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dateEditDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDateTime.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dateEditDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditDateTime.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.dateEditDateTime.Properties.ReadOnly = true;
            this.dateEditDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDateTime.Size = new System.Drawing.Size(206, 21);
            this.dateEditDateTime.TabIndex = 2;
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(403, 12);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 5;
            this.simpleButtonDefault.Text = "Default";
            // 
            // textEditDateFormat
            // 
            this.textEditDateFormat.Location = new System.Drawing.Point(130, 14);
            this.textEditDateFormat.Name = "textEditDateFormat";
            this.textEditDateFormat.Size = new System.Drawing.Size(136, 21);
            this.textEditDateFormat.TabIndex = 7;
            this.textEditDateFormat.Validating += new System.ComponentModel.CancelEventHandler(this.textEditDateFormat_Validating);
            this.textEditDateFormat.EditValueChanged += new System.EventHandler(this.textEditDateFormat_EditValueChanged);
            // 
            // labelControlDate
            // 
            this.labelControlDate.Location = new System.Drawing.Point(48, 17);
            this.labelControlDate.Name = "labelControlDate";
            this.labelControlDate.Size = new System.Drawing.Size(76, 14);
            this.labelControlDate.TabIndex = 8;
            this.labelControlDate.Text = "Date Format :";
            // 
            // textEditTimeFormat
            // 
            this.textEditTimeFormat.Location = new System.Drawing.Point(130, 41);
            this.textEditTimeFormat.Name = "textEditTimeFormat";
            this.textEditTimeFormat.Size = new System.Drawing.Size(136, 21);
            this.textEditTimeFormat.TabIndex = 7;
            this.textEditTimeFormat.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTimeFormat_Validating);
            this.textEditTimeFormat.EditValueChanged += new System.EventHandler(this.textEditTimeFormat_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(47, 44);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(77, 14);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Time Format :";
            // 
            // labelControl2
            // 
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(3, 68);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Size = new System.Drawing.Size(484, 10);
            this.labelControl2.TabIndex = 8;
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // colorEdit1
            // 
            this.colorEdit1.EditValue = System.Drawing.Color.Empty;
            this.colorEdit1.Location = new System.Drawing.Point(130, 84);
            this.colorEdit1.Name = "colorEdit1";
            this.colorEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEdit1.Size = new System.Drawing.Size(136, 21);
            this.colorEdit1.TabIndex = 9;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(19, 87);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(105, 14);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "Execute line color :";
            // 
            // SetupDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorEdit1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControlDate);
            this.Controls.Add(this.textEditTimeFormat);
            this.Controls.Add(this.textEditDateFormat);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.dateEditDateTime);
            this.Name = "SetupDateTime";
            this.Size = new System.Drawing.Size(490, 307);
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDateFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTimeFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void textEditDateFormat_EditValueChanged(object sender, EventArgs e)
        {
            // Returns before any further handling while Loading is set.
            if (Loading) return;
        }

        private void textEditTimeFormat_EditValueChanged(object sender, EventArgs e)
        {
            if (Loading) return;

        }



        private void textEditDateFormat_Validating(object sender, CancelEventArgs e)
        {
        }

        private void textEditTimeFormat_Validating(object sender, CancelEventArgs e)
        {
        }

    }

}
