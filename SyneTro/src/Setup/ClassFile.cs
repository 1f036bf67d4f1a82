/*
 * Saves and loads whole objects as binary-serialized files: the public overloads only choose a
 * folder and pass on to _saveClass or _openClass. The full path is the folder string joined
 * directly to the file name, so a folder must already end with its separator. Save errors and
 * unexpected open errors are shown in a message box. Every failed open returns null, so callers
 * cannot tell a missing file from an unreadable one.
 */
using System;
using System.IO;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace SyneTro.Setup {
	/** バイナリシリアライズソフト */
	public static class ClassFile {
		
		public static object OpenClass(string file_name) {
			return _openClass(Folder.EditorSetFolder, file_name);
		}

		public static object OpenClass(string path, string file_name) {
			return _openClass(path, file_name);
		}

		public static object OpenSharedClass(string file_name) {
			return _openClass(Folder.EditorSharedFolder, file_name);
		}

		public static void SaveSharedClass(string file_name, object class_object) {
			_saveClass(Folder.EditorSharedFolder, file_name, class_object);
		}

		public static void SaveClass(string file_name, object class_object) {
			_saveClass(Folder.EditorSetFolder, file_name, class_object);
		}

		public static void SaveClass(string path, string file_name, object class_object) {
			_saveClass(path, file_name, class_object);
		}

		static void _saveClass(string path, string file_name, object class_object) {
			try {
				string PathString = string.Format("{0}{1}", path, file_name);
				// FileMode.Create replaces any existing file, and FileShare.None keeps other
				// openers out while the object is written.
				using (Stream stream = new FileStream(PathString, FileMode.Create, FileAccess.Write, FileShare.None)) {
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					bf.Serialize(stream, class_object);
					stream.Close();
				}
			} catch (Exception ex) {
				XtraMessageBox.Show(ex.Message);
			}
		}

		static object _openClass(string path, string file_name) {
			try {
				string PathString = string.Format("{0}{1}", path, file_name);
				// A missing file is a normal case here: it returns null with no message.
				if (!System.IO.File.Exists(PathString)) return null;
				using (Stream stream = new FileStream(PathString, FileMode.Open, FileAccess.Read, FileShare.None)) {
					return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(stream);
				}
			} catch (IOException) {
				return null;
			} catch (Exception ex) {
				XtraMessageBox.Show(ex.Message);
				return null;
			}
		}

	}

}
