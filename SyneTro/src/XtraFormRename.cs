/*
 * Asks for a new file name and leaves the rename itself to a FileRename handler, which gets the
 * old and new names and returns whether it succeeded. If no handler is attached, or the rename
 * fails, the dialog stays open.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SyneTro {
	public partial class XtraFormRename : XtraForm {

		public delegate bool FileRenameHandler(string fileName, string newFileName);
		public event FileRenameHandler FileRename;

		string fileName;

		public XtraFormRename(string fileName) {
			InitializeComponent();
			this.fileName = fileName;
			textEditName.Text = fileName;
		}

		/// <summary>
		/// The dialog closes with OK only when the handler reports the rename done.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e) {
			string newFileName = textEditName.Text.Trim();
			// A blank name is ignored, and an unchanged name closes the dialog without OK and
			// without calling the handler.
			if (newFileName.Length == 0) return;
			if (newFileName == fileName) { Close(); return; }
			if (FileRename != null && FileRename(fileName, newFileName)) {
				DialogResult = DialogResult.OK;
				Close();
			}
		}

	}
}
