/*
 * Computes the editor's column sum once, at construction, and shows it read-only; the box never
 * refreshes.
 */
using DevExpress.XtraEditors;
using SyneTro;

namespace I4Edit {
    public partial class XtraFormSumColumns : XtraForm {
        public XtraFormSumColumns(I4EditComponent editor) {
            InitializeComponent();
            textEditSum.Text = editor.SumColumns().ToString();
        }
    }
}
