/*
 * Lets the user pick one .exe file, starting in the last opened folder with TOTALCMD.EXE
 * prefilled. Returns the chosen path, or an empty string when cancelled.
 */
using System.Windows.Forms;

namespace SyneTro.Setup {
	/** アプリケーション全体で共通に使用できるユーティリティ */
	public static class Files {

		public static string ChooseTotalCommanderPath() {
			string path = string.Empty; ;
			using (var dialog = new OpenFileDialog()) {
				dialog.DefaultExt = "exe";
				dialog.Filter = "Execute files (*.exe)|*.exe";
				dialog.Multiselect = false;
				dialog.InitialDirectory = EditOptions.LastOpenFolder;
				dialog.FileName = "TOTALCMD.EXE";
				if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName.Length > 0) {
					path = dialog.FileNames[0];
				}
			}
			return path;
		}

	}
}
