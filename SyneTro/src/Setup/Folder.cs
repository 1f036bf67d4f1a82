/*
 * Builds per-user folder paths under the local application data directory, named after the
 * WinForms company and product names, and creates each folder on first access so callers can write
 * into it at once. The Setup and History folders are built from EditorBaseFolder, so reading
 * either one also creates the base folder. Every returned path ends with a backslash, so callers
 * append a file name directly.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace SyneTro.Setup
{
    /// <summary>
    /// Folder와 File에 대한 Base Info를 얻을수 있다.
    /// </summary>
    public static class Folder
    {
        /// <summary>
        /// 에디터들의 공유폴더
        /// %LOCALAPPDATA%\[CompanyName]\Shared\
        /// </summary>
        public static string EditorSharedFolder {
            get {
                // The path is rebuilt on every get, and Directory.CreateDirectory also creates any
                // missing parent folders in it.
                string sys_root = string.Format("{0}\\{1}\\Shared\\", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.CompanyName);
                if (!Directory.Exists(sys_root)) Directory.CreateDirectory(sys_root);
                return sys_root;
            }
        }

        /// <summary>
        /// 에디터의 공용폴더
        /// %LOCALAPPDATA%\[CompanyName]\[ProductName]\
        /// </summary>
        public static string EditorBaseFolder
        {
            get
            {
                // Same pattern as EditorSharedFolder, but with one folder per product under the
                // company folder.
                string sys_root = string.Format("{0}\\{1}\\{2}\\", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.CompanyName, Application.ProductName);
                if (!Directory.Exists(sys_root)) Directory.CreateDirectory(sys_root);
                return sys_root;
            }
        }

        /// <summary>
        /// 세팅폴더
        /// </summary>
        public static string EditorSetFolder
        {
            get
            {
                // Reading EditorBaseFolder here first ensures the base exists, and its trailing
                // backslash lets "Setup\\" be appended without a separator.
                string sys_root = string.Format("{0}Setup\\", EditorBaseFolder);
                if (!Directory.Exists(sys_root)) Directory.CreateDirectory(sys_root);
                return sys_root;
            }
        }
        
        /// <summary>
        /// 이력저장폴더
        /// </summary>
        public static string EditorHistoryFolder
        {
            get
            {
                // Sits beside Setup under the same product folder.
                string sys_root = string.Format("{0}History\\", EditorBaseFolder);
                if (!Directory.Exists(sys_root)) Directory.CreateDirectory(sys_root);
                return sys_root;
            }
        }

    }
}
