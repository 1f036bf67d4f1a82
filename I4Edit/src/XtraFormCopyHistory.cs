using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyneTro;

namespace I4Edit {
    public partial class XtraFormCopyHistory : XtraForm {
        private CopyDataCollection copyDatas;

        public XtraFormCopyHistory(CopyDataCollection copyDatas, Font font) {
            InitializeComponent();
            this.copyDatas = copyDatas;
            listBoxControlHistory.Font = font;
            listBoxControlHistory.DataSource = copyDatas;
        }

        /// <summary>
        /// The history grows while this window is open, so the list is read again on activation.
        /// </summary>
        private void XtraFormCopyHistory_Activated(object sender, EventArgs e) {
            listBoxControlHistory.Refresh();
        }

        /// <summary>
        /// The picked entry goes back on the clipboard and the window closes.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e) {
            int index = listBoxControlHistory.SelectedIndex;
            if (index < 0 || index >= copyDatas.Count) return;
            CopyData data = copyDatas[index];
            if (data.CopyToClipboard(true, true, true, true)) Close();
            else XtraMessageBox.Show(this, data.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void simpleButtonClose_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
