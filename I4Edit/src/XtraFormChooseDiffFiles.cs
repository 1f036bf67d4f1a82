/*
 * Lets the user pick two of the open files and the Total Commander path for a comparison. The
 * constructor fills both lists and the path from a CompareFilesInfo. On OK, the same object is
 * updated in place, and this happens only after all three values are present.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyneTro.Compare;

namespace I4Edit {
    public partial class XtraFormChooseDiffFiles : XtraForm {
        /// <summary>
        /// The caller's object; it is changed only when OK passes validation.
        /// </summary>
        private CompareFilesInfo info;

        /// <summary>
        /// The open files are offered on both sides; the right side starts at the first file
        /// that is not the left one.
        /// </summary>
        public XtraFormChooseDiffFiles(CompareFilesInfo info) {
            InitializeComponent();
            this.info = info;
            string right = null;
            foreach (string file in info.OpendFiles) {
                // Empty entries in the open-file list are left out of both lists.
                if (string.IsNullOrEmpty(file)) continue;
                comboBoxEditLeft.Properties.Items.Add(file);
                comboBoxEditRight.Properties.Items.Add(file);
                // If every file equals the left one, for example when only one file is open, right
                // stays null and OK will refuse until the user picks one.
                if (right == null && file != info.LeftFilePath) right = file;
            }
            comboBoxEditLeft.EditValue = info.LeftFilePath;
            comboBoxEditRight.EditValue = right;
            textEditTotalCommander.Text = info.TotalCommanderPath;
        }

        private void simpleButtonBrowse_Click(object sender, EventArgs e) {
            string path = SyneTro.Setup.Files.ChooseTotalCommanderPath();
            // An empty result leaves the current path unchanged.
            if (path.Length > 0) textEditTotalCommander.Text = path;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e) {
            string left = comboBoxEditLeft.EditValue as string, right = comboBoxEditRight.EditValue as string;
            string totalCommander = textEditTotalCommander.Text.Trim();
            // On missing input the dialog stays open.
            if (string.IsNullOrEmpty(left) || string.IsNullOrEmpty(right) || totalCommander.Length == 0) {
                XtraMessageBox.Show(this, "Choose two files and the Total Commander path.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            info.LeftFilePath = left;
            info.RightPath = right;
            info.TotalCommanderPath = totalCommander;
            // The OK button has no DialogResult of its own, so the dialog returns OK only through
            // this line.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
