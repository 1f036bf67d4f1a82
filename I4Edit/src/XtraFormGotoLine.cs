/*
 * Moves the editor's view to a line the user types in. The field shows and accepts 1-based
 * numbers, while the editor counts lines from 0.
 */
using System;
using DevExpress.XtraEditors;
using SyneTro;

namespace I4Edit {
    public partial class XtraFormGotoLine : XtraForm {
        private I4EditComponent editor;

        public XtraFormGotoLine(I4EditComponent editor) {
            InitializeComponent();
            this.editor = editor;
            labelControl1.Text = string.Format("Line number (1 - {0})", editor.Document.Lines.Count);
            // The caret's line is 0-based, so 1 is added for display.
            spinEditLine.EditValue = (decimal)(editor.Caret.DocumentPosition.Line + 1);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e) {
            // A number outside the document goes to its first or last line.
            int line = Math.Min(Convert.ToInt32(spinEditLine.EditValue), editor.Document.Lines.Count);
            // For a 10-line document, an entry of 15 becomes 10 and goes to index 9, and an entry
            // of 0 becomes 1 and goes to index 0.
            editor.SelectedView.GoToLine(Math.Max(line, 1) - 1);
        }
    }
}
