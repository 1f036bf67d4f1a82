/*
 * Builds fixed settings-file paths by joining a folder to a short name with no separator. The
 * editor setup lives in the shared folder, and find/replace histories in the editor folder.
 */
using System.IO;

namespace SyneTro.Setup {
	/** 特定のファイル場所をまとめたもの */
	public static class File {
		public static string EditorSetupFileName => string.Format("{0}{1}", Folder.EditorSharedFolder, EditorSetupFileShortName);
		public static string FindHistoryFileName => string.Format("{0}{1}", Folder.EditorSetFolder, FindHistoryFileShortName);
		public static string ReplaceHistoryFileName => string.Format("{0}{1}", Folder.EditorSetFolder, ReplaceHistoryFileShortName);

		public static string EditorSetupFileShortName => "Editor.bin";
		public static string FindHistoryFileShortName => "FindHostory";
		public static string ReplaceHistoryFileShortName => "ReplaceHostory";
	}

}
