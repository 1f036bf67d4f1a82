/*
 * Edits a list of FTP server entries in a dialog. The list box is bound to the caller's
 * collection, and selecting a row copies that entry's fields into the editors. Add, Update and
 * Delete copy the editors back into a new or the selected entry and change the collection in
 * place, so edits reach the caller at once. After each change, ListChanged redraws the list,
 * reselects the affected row and reloads the editors. The changed flag only decides whether
 * closing reports OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GarneZo;

namespace SyneTro {
	public partial class XtraFormFtpServerManager : XtraForm {

		FtpServerCollection servers;
		bool changed;

		public XtraFormFtpServerManager(FtpServerCollection servers) {
			InitializeComponent();
			this.servers = servers;
			comboBoxEditServerStyle.Properties.Items.Add(FTPServerStyle.NLST.ToString());
			comboBoxEditServerStyle.Properties.Items.Add(FTPServerStyle.Unix_ls.ToString());
			listBoxControlServers.DataSource = servers;
			listBoxControlServers_SelectedIndexChanged(null, null);
		}

		FtpServer SelectedServer {
			get {
				int index = listBoxControlServers.SelectedIndex;
				// SelectedIndex is -1 when no row is selected, and the range check keeps an index
				// beyond the last entry from being used.
				return index >= 0 && index < servers.Count ? servers[index] : null;
			}
		}

		private void listBoxControlServers_SelectedIndexChanged(object sender, EventArgs e) {
			// With nothing selected, the editors are filled from a new FtpServer, so they show its
			// default values.
			FtpServer server = SelectedServer ?? new FtpServer();
			textEditCaption.Text = server.Caption;
			textEditHost.Text = server.Host;
			spinEditPort.EditValue = (decimal)server.Port;
			textEditUserName.Text = server.UserName;
			textBoxPassword.Text = server.Password;
			comboBoxEditServerStyle.EditValue = server.ServerStyle.ToString();
		}

		private void ReadServer(FtpServer server) {
			server.Caption = textEditCaption.Text;
			server.Host = textEditHost.Text.Trim();
			server.Port = Convert.ToInt32(spinEditPort.EditValue);
			server.UserName = textEditUserName.Text;
			server.Password = textBoxPassword.Text;
			// Any combo value other than the NLST text, including null, becomes Unix_ls.
			server.ServerStyle = comboBoxEditServerStyle.EditValue as string == FTPServerStyle.NLST.ToString() ? FTPServerStyle.NLST : FTPServerStyle.Unix_ls;
		}

		private void ListChanged(int index) {
			changed = true;
			listBoxControlServers.Refresh();
			// The index may equal the current one, and then no selection event follows, so the
			// next line reloads the editors explicitly.
			listBoxControlServers.SelectedIndex = index;
			listBoxControlServers_SelectedIndexChanged(null, null);
		}

		private void simpleButtonAdd_Click(object sender, EventArgs e) {
			FtpServer server = new FtpServer();
			// Increments the static counter on the collection type before using it, so each new
			// entry gets the next number as its ID.
			server.ID = (++FtpServerCollection.ID).ToString();
			ReadServer(server);
			ListChanged(servers.Add(server));
		}

		private void simpleButtonUpdate_Click(object sender, EventArgs e) {
			FtpServer server = SelectedServer;
			if (server == null) return;
			ReadServer(server);
			ListChanged(servers.IndexOf(server));
		}

		private void simpleButtonDelete_Click(object sender, EventArgs e) {
			FtpServer server = SelectedServer;
			if (server == null) return;
			int index = servers.IndexOf(server);
			servers.Remove(server);
			// Selects the row that now sits at the removed position, or the new last row. For
			// example, deleting index 2 of 3 entries selects index 1. Deleting the only entry
			// gives -1, which leaves no row selected and puts the defaults in the editors.
			ListChanged(Math.Min(index, servers.Count - 1));
		}

		/// <summary>
		/// However the dialog is closed, an edited list is reported as OK so that the caller saves it.
		/// </summary>
		private void XtraFormFtpServerManager_FormClosing(object sender, FormClosingEventArgs e) {
			if (changed) DialogResult = DialogResult.OK;
		}

	}
}
