/*
 * Handles the main window's View, Tools, Window and clipboard commands for a tabbed MDI text
 * editor. Display toggles are written to the form's editOptions and to the current editor. Split,
 * line-terminator, read-only and copy commands act only on CurrentEditor and return early when it
 * is null. Other handlers register a shell context-menu entry, start external programs, open FTP
 * open/save dialogs and clipboard-history windows, and set tab icons from each editor's state. The
 * first activation also restores the last session's files and then opens files named on the
 * command line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraEditors;
using SyneTro;
using SyneTro.Compare;
using SyneTro.Setup;
using GarneZo;
using Microsoft.Win32;

namespace I4Edit
{
    public partial class XtraFormMdiMain :XtraForm
    {
        /// <summary>
        /// Runs on every activation: it re-checks the current editor's file through its watcher and
        /// refreshes the file-type caption. Only the first activation, guarded by isFirst, goes on
        /// to restore the last session and open command-line files.
        /// </summary>
        private void XtraFormMdiMain_Activated(object sender, EventArgs e)
        {
            if (this.CurrentEditor != null)
            {
                CurrentEditor.I4Edit.CheckModifedFromWatcher();
                barSubItemFileType.Caption = CurrentEditor.I4Edit.FileType;
            }

            if (!this.isFirst) return;

            // isFirst is cleared before any loading starts, so an Activated event raised while
            // editors are being opened returns at the check above instead of loading a second
            // time.
            isFirst = false;
            this.Text = string.Format("Loading files... - {0}", this.saveTitle);

            // The form is disabled while the session loads so the user cannot act on a
            // half-restored window; the finally block re-enables it even if opening a file throws.
            this.Enabled = false;

            try
            {
                // The "as" cast turns anything that is not a LastOpenFileCollection, including
                // null, into null, and then the session restore is skipped.
                var collection = ClassFile.OpenClass("LastOpenFiles") as LastOpenFileCollection;
                if (collection != null)
                {
                    for (var i = 0; i < collection.Count; i++)
                    {
                        // Saved entries are either real files or unsaved new documents. A file
                        // entry is skipped when its path is empty or the file no longer exists, so
                        // deleted files are dropped without a message.
                        if (!collection[i].NewFile)
                        {
                            if (string.IsNullOrEmpty(collection[i].DocumentFilename) || !System.IO.File.Exists(collection[i].DocumentFilename)) continue;

                            OpenEditor(collection[i].DocumentFilename);
                        }
                        else
                        {
                            // A new-document entry gets a fresh empty editor with the stored text
                            // put into it. Setting Modified marks that text as unsaved, since it
                            // exists in no file.
                            var editor = OpenEditor();

                            if (editor == null) continue;

                            editor.I4Edit.Text = collection[i].DocumentText;
                            editor.I4Edit.Modified = true;
                        }
                    }
                }

                // GetCommandLineArgs puts the executable's own path at index 0, so the loop starts
                // at 1. Arguments that are not existing files are ignored; relative paths are made
                // absolute against the current directory, and these files open after the restored
                // session.
                var args = Environment.GetCommandLineArgs();

                for (var i = 1; i < args.Length; i++)
                {
                    if (System.IO.File.Exists(args[i]))
                    {
                        OpenEditor(System.IO.Path.GetFullPath(args[i]));
                    }
                }
            }
            finally
            {
                // The title was set to the loading message above. If no editor was opened, it is
                // put back to saveTitle.
                if (this.CurrentEditor == null) this.Text = this.saveTitle;
                this.Enabled = true;
                // The editors opened while the window was disabled could not take the focus.
                if (this.CurrentEditor != null) this.CurrentEditor.I4Edit.Focus();
            }
        }

        /// <summary>
        /// Each display toggle copies its button's Down state into editOptions first and then, if
        /// an editor is active, into that editor at once. Other open editors are not changed by
        /// these handlers.
        /// </summary>
        private void barButtonItemShowLineNumber_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.editOptions.LineNumberMarginVisible = barButtonItemShowLineNumber.Down;
            if(this.CurrentEditor != null) this.CurrentEditor.I4Edit.LineNumberMarginVisible = barButtonItemShowLineNumber.Down;
        }

        private void barButtonItemShowTab_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.editOptions.WhitespaceTabsVisible = barButtonItemShowTab.Down;
            if(this.CurrentEditor != null) this.CurrentEditor.I4Edit.WhitespaceTabsVisible = barButtonItemShowTab.Down;
        }

        /// <summary>
        /// Same pattern as the other toggles: stored in editOptions, then applied to the current
        /// editor only.
        /// </summary>
        private void barButtonItemShowSpace_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.editOptions.WhitespaceSpacesVisible = barButtonItemShowSpace.Down;
            if(this.CurrentEditor != null) this.CurrentEditor.I4Edit.WhitespaceSpacesVisible = barButtonItemShowSpace.Down;
        }

        private void barButtonItemShowEndOfLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.editOptions.WhitespaceLineEndsVisible = barButtonItemShowEndOfLine.Down;
            if (this.CurrentEditor != null) this.CurrentEditor.I4Edit.WhitespaceLineEndsVisible = barButtonItemShowEndOfLine.Down;
        }

        /// <summary>
        /// Affects how tabs are typed from now on; text already in the document is not converted
        /// here.
        /// </summary>
        private void barButtonItemAutoConvertTabsToSpaces_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.editOptions.AutoConvertTabsToSpaces = barButtonItemAutoConvertTabsToSpaces.Down;
            if(this.CurrentEditor != null) this.CurrentEditor.I4Edit.AutoConvertTabsToSpaces = barButtonItemAutoConvertTabsToSpaces.Down;
        }

        /// <summary>
        /// Virtual-space settings, like the ones above, go to editOptions and the current editor
        /// only.
        /// </summary>
        private void barButtonItemVirtualSpaceAtLineEnd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.editOptions.VirtualSpaceAtLineEndEnabled = barButtonItemVirtualSpaceAtLineEnd.Down;
            if(this.CurrentEditor != null) this.CurrentEditor.I4Edit.VirtualSpaceAtLineEndEnabled = barButtonItemVirtualSpaceAtLineEnd.Down;
        }

        private void barButtonItemVirtualSpaceAtDocumentEnd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.editOptions.VirtualSpaceAtDocumentEndEnabled = barButtonItemVirtualSpaceAtDocumentEnd.Down;
            if(this.CurrentEditor != null) this.CurrentEditor.I4Edit.VirtualSpaceAtDocumentEndEnabled = barButtonItemVirtualSpaceAtDocumentEnd.Down;
        }

        /// <summary>
        /// Only a close started by the user ends the whole application. Closes for other reasons,
        /// such as the one Application.Exit itself causes, do not call Exit again.
        /// </summary>
        private void XtraFormMdiMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Debug.WriteLine("FormClosed");
            if (e.CloseReason == CloseReason.UserClosing) Application.Exit();
        }

        /// <summary>
        /// Adds a context-menu entry for every file type ("*") under HKEY_CLASSES_ROOT, whose
        /// command starts this executable with the clicked file. Writing there needs administrator
        /// rights, so the role check comes first and shows StringLib.PleaseRunAdministrator instead
        /// of attempting the write.
        /// </summary>
        private void barButtonItemOpenInWindowsPopupMenu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
            var principal = new System.Security.Principal.WindowsPrincipal(identity);

            if(!principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator))
            { 
                XtraMessageBox.Show(this, string.Format("{0}", StringLib.PleaseRunAdministrator), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            try
            {
                // The parent key is created before the command subkey and closed at once; only the
                // command key is used, and closed once written.
                Registry.ClassesRoot.CreateSubKey(@"*\shell\I4Edit")?.Close();
                // CreateSubKey opens the key when it already exists, so running the command twice
                // overwrites the same entry rather than adding another.
                var key = Registry.ClassesRoot.CreateSubKey(@"*\shell\I4Edit\command");
                if (key != null)
                {
                    // Both parts are quoted so paths with spaces stay one argument each; the shell
                    // replaces %1 with the clicked file's path when the command runs.
                    var value = string.Format("\"{0}\" \"%1\"", Application.ExecutablePath);

                    // The empty name sets the key's default value, which is where the shell reads
                    // the command line from.
                    key.SetValue("", value);
                    key.Close();
                    XtraMessageBox.Show(this, "Job success..", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the registry calls, such as access being denied, shows the
                // administrator message followed by the exception text.
                XtraMessageBox.Show(this, string.Format("{0}\r\n{1}", StringLib.PleaseRunAdministrator, ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Gathers the file names of open editors for the compare dialog. The array is indexed like
        /// MdiChildren, so slots of children that are not editors stay null. The dialog edits info
        /// in place; after OK, the executable path is kept if it exists, and the tool is started
        /// with the left and right paths quoted.
        /// </summary>
        private void barButtonItemFileDiffWithTC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var opens = new string[this.MdiChildren.Length];

            for (var i = 0; i < this.MdiChildren.Length; i++)
            {
                // Children are identified by AccessibleName "I4Editor" before the cast, so only
                // forms tagged that way are read as XtraFormI4Editor.
                if (this.MdiChildren[i].AccessibleName == "I4Editor")
                {
                    var frmW = this.MdiChildren[i] as XtraFormI4Editor;
                    opens[i] = frmW.I4Edit.FileName;
                }
            }

            var info = new CompareFilesInfo(opens);
            info.TotalCommanderPath = this.editOptions.TotalCommanderExecPath;
            // The current editor's file is offered as the default left side of the comparison.
            if(this.CurrentEditor != null) info.LeftFilePath = this.CurrentEditor.I4Edit.FileName;

            var frm = new XtraFormChooseDiffFiles(info);
            if (frm.ShowDialog(this) == DialogResult.Cancel) return;

            // Only a path that exists on disk is stored in editOptions and written out through
            // SaveSetup.
            if (info.TotalCommanderPath != string.Empty && System.IO.File.Exists(info.TotalCommanderPath))
            {
                this.editOptions.TotalCommanderExecPath = info.TotalCommanderPath;
                this.SaveSetup();
            }

            var args = string.Format("/S=C \"{0}\" \"{1}\"", info.LeftFilePath, info.RightPath);
            Process.Start(info.TotalCommanderPath, args);
        }

        private void barButtonItemViewInTotalCommanderLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ViewInTotalCommander(false);
        }

        private void barButtonItemViewInTotalCommanderRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ViewInTotalCommander(true);
        }

        /// <summary>
        /// Opens the current file in the configured file manager, in the right panel when isRight
        /// is true and the left otherwise. A missing or nonexistent stored path first makes the
        /// user pick one through Files.ChooseTotalCommanderPath. The check then runs again, so a
        /// cancelled or invalid choice returns without starting anything. A chosen path stays in
        /// editOptions but SaveSetup is not called here.
        /// </summary>
        private void ViewInTotalCommander(bool isRight)
        {
            if (this.CurrentEditor == null) return;

            if (this.editOptions.TotalCommanderExecPath == null || this.editOptions.TotalCommanderExecPath == string.Empty ||
                !System.IO.File.Exists(this.editOptions.TotalCommanderExecPath))
                this.editOptions.TotalCommanderExecPath = Files.ChooseTotalCommanderPath();

            if (this.editOptions.TotalCommanderExecPath == null || this.editOptions.TotalCommanderExecPath == string.Empty ||
                !System.IO.File.Exists(this.editOptions.TotalCommanderExecPath)) return;

            // For example, isRight true with the file C:\a.txt gives the arguments /O
            // /R="C:\a.txt".
            var args = string.Format("/O /{0}=\"{1}\"", isRight == true ? 'R' : 'L', this.CurrentEditor.I4Edit.FileName);
            Process.Start(this.editOptions.TotalCommanderExecPath, args);

        }

        private void barButtonItemViewInExplorer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor == null) return;

            // Explorer's "/select," switch opens the containing folder with the file highlighted;
            // the path is quoted for spaces.
            var args = string.Format("/select,\"{0}\"", this.CurrentEditor.I4Edit.FileName);
            Process.Start("explorer.exe", args);

        }

        /// <summary>
        /// Each split command sets SplitType to Split and the two split flags. It then recomputes
        /// all four buttons from the editor's flags, so exactly one is down: no flags gives
        /// NoSplits, horizontal only gives SplitHorizontally, vertical only gives SplitVertically,
        /// and both give SplitFourWay. Reading the flags back keeps the button group consistent
        /// with the editor.
        /// </summary>
        private void barButtonItemNoSplits_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor == null) return;

            this.CurrentEditor.I4Edit.SplitType = SyntaxEditorSplitType.Split;
            this.CurrentEditor.I4Edit.HasHorizontalSplit = false;
            this.CurrentEditor.I4Edit.HasVerticalSplit = false;
            this.barButtonItemNoSplits.Down = !this.CurrentEditor.I4Edit.HasHorizontalSplit && !this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitHorizontally.Down = this.CurrentEditor.I4Edit.HasHorizontalSplit && !this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitVertically.Down = !this.CurrentEditor.I4Edit.HasHorizontalSplit && this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitFourWay.Down = this.CurrentEditor.I4Edit.HasHorizontalSplit && this.CurrentEditor.I4Edit.HasVerticalSplit;
        }

        /// <summary>
        /// Horizontal only: after this, HasHorizontalSplit is true, so only SplitHorizontally ends
        /// up down.
        /// </summary>
        private void barButtonItemSplitHorizontally_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor == null) return;

            this.CurrentEditor.I4Edit.SplitType = SyntaxEditorSplitType.Split;
            this.CurrentEditor.I4Edit.HasHorizontalSplit = true;
            this.CurrentEditor.I4Edit.HasVerticalSplit = false;
            this.barButtonItemNoSplits.Down = !this.CurrentEditor.I4Edit.HasHorizontalSplit && !this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitHorizontally.Down = this.CurrentEditor.I4Edit.HasHorizontalSplit && !this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitVertically.Down = !this.CurrentEditor.I4Edit.HasHorizontalSplit && this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitFourWay.Down = this.CurrentEditor.I4Edit.HasHorizontalSplit && this.CurrentEditor.I4Edit.HasVerticalSplit;
        }

        /// <summary>
        /// Vertical only: flags false/true, so SplitVertically is the one button left down.
        /// </summary>
        private void barButtonItemSplitVertically_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor == null) return;

            this.CurrentEditor.I4Edit.SplitType = SyntaxEditorSplitType.Split;
            this.CurrentEditor.I4Edit.HasHorizontalSplit = false;
            this.CurrentEditor.I4Edit.HasVerticalSplit = true;
            this.barButtonItemNoSplits.Down = !this.CurrentEditor.I4Edit.HasHorizontalSplit && !this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitHorizontally.Down = this.CurrentEditor.I4Edit.HasHorizontalSplit && !this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitVertically.Down = !this.CurrentEditor.I4Edit.HasHorizontalSplit && this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitFourWay.Down = this.CurrentEditor.I4Edit.HasHorizontalSplit && this.CurrentEditor.I4Edit.HasVerticalSplit;
        }

        /// <summary>
        /// Both flags true, so only SplitFourWay is down.
        /// </summary>
        private void barButtonItemSplitFourWay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor == null) return;

            this.CurrentEditor.I4Edit.SplitType = SyntaxEditorSplitType.Split;
            this.CurrentEditor.I4Edit.HasHorizontalSplit = true;
            this.CurrentEditor.I4Edit.HasVerticalSplit = true;
            this.barButtonItemNoSplits.Down = !this.CurrentEditor.I4Edit.HasHorizontalSplit && !this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitHorizontally.Down = this.CurrentEditor.I4Edit.HasHorizontalSplit && !this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitVertically.Down = !this.CurrentEditor.I4Edit.HasHorizontalSplit && this.CurrentEditor.I4Edit.HasVerticalSplit;
            this.barButtonItemSplitFourWay.Down = this.CurrentEditor.I4Edit.HasHorizontalSplit && this.CurrentEditor.I4Edit.HasVerticalSplit;
        }

        /// <summary>
        /// Each conversion changes the terminator only when it differs from the current one. It
        /// then sets Modified so the change counts as unsaved and refreshes the file-type caption
        /// from FileType. Picking the terminator already in use does nothing and leaves Modified as
        /// it was.
        /// </summary>
        private void barButtonItemConversionUNIXMAC2DOS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor == null) return;
            if (this.CurrentEditor.I4Edit.LineTerminator != LineTerminator.PC)
            {
                this.CurrentEditor.I4Edit.LineTerminator = LineTerminator.PC;
                this.CurrentEditor.I4Edit.Modified = true;
                barSubItemFileType.Caption = CurrentEditor.I4Edit.FileType;
            }
        }

        /// <summary>
        /// Same as above with LineTerminator.Unix as the target.
        /// </summary>
        private void barButtonItemConversionDOS2UNIX_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor == null) return;
            if (this.CurrentEditor.I4Edit.LineTerminator != LineTerminator.Unix)
            {
                this.CurrentEditor.I4Edit.LineTerminator = LineTerminator.Unix;
                this.CurrentEditor.I4Edit.Modified = true;
                barSubItemFileType.Caption = CurrentEditor.I4Edit.FileType;
            }
        }

        /// <summary>
        /// Same as above with LineTerminator.Macintosh as the target.
        /// </summary>
        private void barButtonItemConversionDOS2MAC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor == null) return;
            if (this.CurrentEditor.I4Edit.LineTerminator != LineTerminator.Macintosh)
            {
                this.CurrentEditor.I4Edit.LineTerminator = LineTerminator.Macintosh;
                this.CurrentEditor.I4Edit.Modified = true;
                barSubItemFileType.Caption = CurrentEditor.I4Edit.FileType;
            }
        }

        /// <summary>
        /// Delegates to the current editor's Reopen; without an editor the command does nothing.
        /// </summary>
        private void barButtonItemReopen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor == null) return;
            this.CurrentEditor.Reopen(true);
        }

        private void barButtonItemAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The About dialog is modal and owned by this form, and the using block disposes it
            // after it closes.
            using (XtraFormAbout frm = new XtraFormAbout())
            {
                frm.ShowDialog(this);
            }
        }

        private void barButtonItemHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shows only a fixed message box with no further action.
            XtraMessageBox.Show(this, "준비중입니다.. :(");
        }

        /// <summary>
        /// Keeps a single FTP window: a form already open with AccessibleName "FtpOpen" is brought
        /// forward instead of creating another. Otherwise a modeless dialog opens in open mode,
        /// with false and an empty file name. Its pre-download and download-open events are wired
        /// to the handlers below before it is shown.
        /// </summary>
        private void barButtonItemFtpOpenFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.AccessibleName == "FtpOpen")
                {
                    form.Activate();
                    return;
                }
            }

            var frm = new XtraFormFtpOpen(this.FtpServers, this.editOptions, false, string.Empty);
            frm.FtpDownloadOpen += this.FtpOpen_FtpDownloadOpen;
            frm.FtpPreDownload += this.FtpOpen_FtpPreDownload;
            frm.Show(this);
        }

        private void barButtonItemFtpSaveFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor == null) return;

            string path, file;
            // Util.GetFileInfo splits the current file name, and only the file part is offered as
            // the remote name in the save dialog.
            Util.GetFileInfo(this.CurrentEditor.FileName, out path, out file);

            // Save mode runs modally, so the current editor cannot change while the FtpSave
            // callback may fire; the using block disposes the dialog afterwards.
            using (var frm = new XtraFormFtpOpen(this.FtpServers, this.editOptions, true, file))
            {
                frm.FtpSave += this.FtpOpen_FtpSave;
                frm.ShowDialog(this);
            }

        }

        private bool FtpOpen_FtpSave(FtpServer server, string localFile, string remoteFile)
        {
            // Returns the editor's FtpDirectSave result to the dialog; the current editor is read
            // at callback time.
            return this.CurrentEditor.I4Edit.FtpDirectSave(server, localFile, remoteFile);
        }

        private bool FtpOpen_FtpPreDownload(FtpServer server, string file, string remoteFile)
        {
            // The dialog goes on with the download only when this returns true, which is when
            // CheckOpened does not report the remote file as already open.
            return !this.CheckOpened(server, file, remoteFile);
        }

        private void FtpOpen_FtpDownloadOpen(FtpServer server, string file, string remoteFile)
        {
            // After a download, the local copy is opened in an editor tied to the server and the
            // remote path.
            this.OpenEditor(server, file, remoteFile);
        }
        
        private void XtraFormMdiMain_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-list drops are accepted; for other data Effect stays at its default and
            // the drop is refused.
            if(e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }

        private void XtraFormMdiMain_DragDrop(object sender, DragEventArgs e)
        {
            // Each dropped path is passed to OpenEditor in the order given.
            var files = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string f in files) this.OpenEditor(f);
        }

        private void barButtonItemInsertDataTime_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor == null) return;
            this.CurrentEditor.I4Edit.InsertDateTime();
        }

        private void barButtonItemClipboardHistory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same single-window pattern as the FTP dialog, keyed on AccessibleName "CopyHistory";
            // a new window gets the shared CopyDatas list and the normal-mode font.
            foreach (Form form in Application.OpenForms)
            {
                if (form.AccessibleName == "CopyHistory")
                {
                    form.Activate();
                    return;
                }
            }

            var frm = new XtraFormCopyHistory(this.CopyDatas, this.editOptions.NormalModeFont);
            frm.Show(this);
        }

        private void barButtonItemCopyLastClipboardHistory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // CopyDatas[0] is the entry used as the latest copy. An empty list or a null first
            // entry does nothing.
            if (this.CopyDatas.Count > 0)
            {
                var last = this.CopyDatas[0];
                if (last == null) return;

                // On failure the entry's own Message is shown; on success a status message goes
                // through FormI4Editor_Editor_Message.
                if (!last.CopyToClipboard(true, true, true, true))
                    XtraMessageBox.Show(this, last.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    this.FormI4Editor_Editor_Message("Copy complete");
            }
        }
        private void barSubItemEdit_PaintMenuBar(object sender, DevExpress.XtraBars.BarCustomDrawEventArgs e)
        {

        }

        private void barButtonItemCopyFullFileName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // For a file opened over FTP the remote name is copied; otherwise the local FileName
            // is copied.
            if (this.CurrentEditor != null)
            {
                if (string.IsNullOrEmpty(this.CurrentEditor.RemoteFileName))
                    Clipboard.SetText(this.CurrentEditor.FileName);
                else
                    Clipboard.SetText(this.CurrentEditor.RemoteFileName);
            }
        }

        private void barButtonItemCopyFileName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditor != null)
            {
                // A new file's name is copied unchanged. Otherwise only the name part is copied,
                // split with the server-path splitter when the file is remote and the local one
                // when it is not.
                if (this.CurrentEditor.NewFile)
                {
                    Clipboard.SetText(this.CurrentEditor.FileName);
                }
                else
                {
                    var filename = string.Empty;
                    var path = string.Empty;

                    if (string.IsNullOrEmpty(this.CurrentEditor.RemoteFileName)) Util.GetFileInfo(this.CurrentEditor.FileName, out path, out filename);
                    else Util.GetServerFileInfo(this.CurrentEditor.RemoteFileName,out path, out filename);

                    Clipboard.SetText(filename);
                }
            }
        }

        /// <summary>
        /// Without an editor the getter reports false and the setter does nothing, so the button
        /// keeps whatever state the click gave it.
        /// </summary>
        private Boolean ReadOnly
        {
            get
            {   return (this.CurrentEditor != null) ? this.CurrentEditor.I4Edit.ReadOnly : false;
            }
            set
            {
                if (this.CurrentEditor == null) return;

                // The chained assignment stores value in the editor first, and the button takes
                // the same value. The caption then shows R/O when it is down and R/W when it is
                // not.
                barButtonItemReadOnly.Down = this.CurrentEditor.I4Edit.ReadOnly = value;

                if (barButtonItemReadOnly.Down)
                {
                    barButtonItemReadOnly.Caption = "R/O";
                }
                else
                {
                    barButtonItemReadOnly.Caption = "R/W";
                }
            }
        }

        private void barButtonItemReadOnly_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Routing the click through the property keeps the editor, the button and its caption
            // in step.
            ReadOnly = barButtonItemReadOnly.Down;
        }

        private void xtraTabbedMdiManagerMain_SetNextMdiChild(object sender, DevExpress.XtraTabbedMdi.SetNextMdiChildEventArgs e)
        {

        }

        private void xtraTabbedMdiManagerMain_SelectedPageChanged(object sender, EventArgs e)
        {
            // Icons are recomputed for every tab each time the selected page changes.
            SetMdiTabIcon();
        }

        /// <summary>
        /// Sets each editor tab's ImageIndex from its state: a new file gets 0 when unmodified and
        /// 1 when modified. A local file gets 2 when saved and 3 when modified, and a remote one
        /// gets 4 and 5. NewFile is checked first, so a new file's remote name plays no part. Pages
        /// whose child is not an XtraFormI4Editor keep their icon.
        /// </summary>
        private void SetMdiTabIcon()
        {
            for (var i = 0; i < xtraTabbedMdiManagerMain.Pages.Count; i++)
            {
                XtraFormI4Editor editor;

                if ((editor = xtraTabbedMdiManagerMain.Pages[i].MdiChild as XtraFormI4Editor) != null)
                {
                    if (editor.NewFile)
                    {
                        if (editor.Modified) xtraTabbedMdiManagerMain.Pages[i].ImageIndex = 1;
                        else xtraTabbedMdiManagerMain.Pages[i].ImageIndex = 0;
                    }
                    else
                    {
                        if (editor.Modified)
                        {
                            if (string.IsNullOrEmpty(editor.I4Edit.RemoteFileName)) xtraTabbedMdiManagerMain.Pages[i].ImageIndex = 3;
                            else xtraTabbedMdiManagerMain.Pages[i].ImageIndex = 5;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(editor.I4Edit.RemoteFileName)) xtraTabbedMdiManagerMain.Pages[i].ImageIndex = 2;
                            else xtraTabbedMdiManagerMain.Pages[i].ImageIndex = 4;
                        }
                    }
                }
            }
        }

        private void barButtonItemCascadeWindow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Window menu commands pass the chosen arrangement to Form.LayoutMdi.
            LayoutMdi(MdiLayout.Cascade);
        }

        private void barButtonItemTileHorizontalWindow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void barButtonItemTileVerticalWindow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void barButtonItemArrangeIconsWindow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void barButtonItemCaptureClipboard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The button's Down state decides the action: pressing it registers this form as a
            // clipboard viewer, and releasing it unregisters it.
            if (barButtonItemCaptureClipboard.Down) RegisterClipboardViewer();
            else UnregisterClipboardViewer();
        }

        private void barButtonItemDec_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The text to copy is kept in the button's Tag; a missing or non-string Tag returns
            // without touching the clipboard.
            var msg = barButtonItemDec.Tag as string;
            if (string.IsNullOrEmpty(msg)) return;

            Clipboard.Clear();
            Clipboard.SetText(msg);
        }
    }
}
