/*
 * Collects a first value, an increment and two format flags, and passes them to the editor's
 * InsertNumber only when OK is clicked.
 */
using System;
using DevExpress.XtraEditors;
using SyneTro;

namespace I4Edit {
    public partial class XtraFormInsertNumber : XtraForm {
        private I4EditComponent editor;

        public XtraFormInsertNumber(I4EditComponent editor) {
            InitializeComponent();
            this.editor = editor;
            // Both spin boxes default to 1, set as decimals because the OK handler reads them with
            // Convert.ToDecimal.
            spinEditFirst.EditValue = 1m;
            spinEditIncrement.EditValue = 1m;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e) {
            editor.InsertNumber(Convert.ToDecimal(spinEditFirst.EditValue), Convert.ToDecimal(spinEditIncrement.EditValue), checkEditLeadingZeros.Checked, checkEditHex.Checked);
        }
    }
}
