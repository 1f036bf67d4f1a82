using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SyneTro {
	public partial class XtraFormCreateDirectory : XtraForm {

		public delegate bool CreateDirectoryHandler(string newDirectory);
		public event CreateDirectoryHandler CreateDirectory;

		public XtraFormCreateDirectory() {
			InitializeComponent();
		}

		/// <summary>
		/// The dialog closes with OK only when the handler reports the directory made.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e) {
			string newDirectory = textEditName.Text.Trim();
			if (newDirectory.Length == 0) return;
			if (CreateDirectory != null && CreateDirectory(newDirectory)) {
				DialogResult = DialogResult.OK;
				Close();
			}
		}

	}
}
