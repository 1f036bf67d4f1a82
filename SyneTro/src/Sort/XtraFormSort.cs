/*
 * A dialog that copies the user's sort choices into the caller's SortOptions only when OK is
 * pressed. Cancel leaves that object untouched.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SyneTro.Sort {
	public partial class XtraFormSort : XtraForm {

		SortOptions sortOptions;

		public XtraFormSort(SortOptions sortOptions) {
			InitializeComponent();
			this.sortOptions = sortOptions;
		}

		private void simpleButtonOK_Click(object sender, EventArgs e) {
			// The radio values are "A" and "D", so anything other than "A" gives descending.
			sortOptions.IsAsceding = radioGroupOrder.EditValue as string == "A";
			sortOptions.IsIgnoreCase = checkEditIgnoreCase.Checked;
			sortOptions.IsRemoveDuplicates = checkEditRemoveDuplicates.Checked;
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

	}
}
