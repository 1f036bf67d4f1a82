/*
 * Dialog that passes the text typed in its box to the editor's InsertText, but only when OK is
 * clicked.
 */
using System;
using DevExpress.XtraEditors;
using SyneTro;

namespace I4Edit {
    public partial class XtraFormInsertFill : XtraForm {
        private I4EditComponent editor;

        public XtraFormInsertFill(I4EditComponent editor) {
            InitializeComponent();
            this.editor = editor;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e) {
            editor.InsertText(textEditText.Text);
        }
    }
}
