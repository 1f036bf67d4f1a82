/*
 * Lets the user reorder, delete or clear a server's favorite paths. The list box is bound to
 * Server.Favorite and each handler edits that list in place, so every change applies at once with
 * no OK step. After each edit, Refresh makes the bound list show the new contents. Errors in the
 * handlers are swallowed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GarneZo;

namespace SyneTro {
	public partial class XtraFormFavoriteManager : XtraForm {

		FtpServer Server;
		
		public XtraFormFavoriteManager(FtpServer server) {
			InitializeComponent();
			Server = server;
			listBoxControlFavorite.DataSource = server.Favorite;
		}
		
		private void simpleButtonUp_Click(object sender, EventArgs e) {
			try {
				int index = listBoxControlFavorite.SelectedIndex;
				if (index > 0) {
					string path = listBoxControlFavorite.SelectedValue as string;
					// Post-decrement removes at the old index and reinserts one place earlier; for
					// example, item 3 moves to 2 and stays selected.
					Server.Favorite.RemoveAt(index--);
					Server.Favorite.Insert(index, path);
					listBoxControlFavorite.SelectedIndex = index;
					listBoxControlFavorite.Refresh();
				}
			} catch { }
		}

		private void simpleButtonDown_Click(object sender, EventArgs e) {
			try {
				int index = listBoxControlFavorite.SelectedIndex;
				if (index < listBoxControlFavorite.ItemCount - 1) {
					string path = listBoxControlFavorite.SelectedValue as string;
					// Post-increment removes at the old index and reinserts one place later; for
					// example, item 1 moves to 2.
					Server.Favorite.RemoveAt(index++);
					Server.Favorite.Insert(index, path);
					listBoxControlFavorite.SelectedIndex = index;
					listBoxControlFavorite.Refresh();
				}
			} catch { }
		}

		private void simpleButtonDelete_Click(object sender, EventArgs e) {
			try {
				int index = listBoxControlFavorite.SelectedIndex;
				if (index >= 0) {
					Server.Favorite.RemoveAt(index);
					listBoxControlFavorite.Refresh();
				}
			} catch { }
		}

		private void listBoxControlFavorite_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				int index = listBoxControlFavorite.SelectedIndex;
				// Up is enabled from the second item and Down up to the next-to-last; with no
				// selection (-1) both are off.
				simpleButtonUp.Enabled = index > 0;
				simpleButtonDown.Enabled = index >= 0 && index < listBoxControlFavorite.ItemCount - 1;
			} catch { }
		}

		private void simpleButtonClearAll_Click(object sender, EventArgs e) {
			Server.Favorite.Clear();
			listBoxControlFavorite.Refresh();
		}
		

	}
}
