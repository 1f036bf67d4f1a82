/*
 * Keeps the main window's menus, toolbar buttons, status bar and title in step with the active
 * editor child window, and builds the encoding and recent-file menus. Editor events (selection,
 * undo/redo, macro, overwrite, messages) each route to a matching Set* method that reads
 * CurrentEditor and updates one group of bar items. On MDI child activation,
 * XtraFormMdiMain_MdiChildActivate calls all of those Set* methods in turn and pushes the shared
 * edit and find options into the newly active editor. The encoding menu items carry their code
 * page in Tag, and the recent-file items carry a RecentFile in Tag; the click handlers read those
 * tags back. GlobalFindOption is filled from one editor and copied into whichever editor is
 * activated next when the all-files flag is set.
 */
#define DEBUG
#define TRACE

using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ActiproSoftware.SyntaxEditor;

using SyneTro;
using SyneTro.Setup;
using GarneZo;
using DevExpress.XtraBars;


namespace I4Edit
{
    /// <summary>
    /// edit frame.
    /// </summary>   
    public partial class XtraFormMdiMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// apply Find option.
        /// </summary>
        /// <param name="FindOption">Find option.</param>
        void FormI4Editor_Editor_ApplyFindOptionAllFiles(I4EditFindReplaceOptions FindOption)
        {
            // Copies each find setting into the form-wide GlobalFindOption;
            // XtraFormMdiMain_MdiChildActivate later writes these values into the activated
            // editor's FindOptions when I4EditFindReplaceOptions.ApplyFindOptionAllFiles is set.
            this.GlobalFindOption.FindText = FindOption.FindText;
            this.GlobalFindOption.MatchCase = FindOption.MatchCase;
            this.GlobalFindOption.MatchWholeWord = FindOption.MatchWholeWord;
            this.GlobalFindOption.SearchInSelection = FindOption.SearchInSelection;
            this.GlobalFindOption.SearchType = FindOption.SearchType;
            this.GlobalFindOption.SearchUp = FindOption.SearchUp;
        }

        /// <summary>
        /// the same file check.
        /// </summary>
        /// <param name="server"></param>
        /// <param name="fileName"></param>
        /// <param name="remoteFileName"></param>
        bool CheckOpened(GarneZo.FtpServer server, string fileName, string remoteFileName)
        {
            // Scans every MDI child and activates the first editor that already shows the
            // requested file, returning true; false means the caller may open a new editor.
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                // Only children whose AccessibleName is "I4Editor" are treated as editors and
                // cast.
                if (MdiChildren[i].AccessibleName == "I4Editor")
                {
                    XtraFormI4Editor editor = MdiChildren[i] as XtraFormI4Editor;
                    // A remote file matches only when both sides have a server, the server IDs are
                    // equal and the remote names are equal; a local request (server null) matches
                    // on FileName alone.
                    if (server != null)
                    {
                        if (editor.Server != null)
                        {
                            if (server.ID == editor.Server.ID && editor.RemoteFileName == remoteFileName)
                            {
                                editor.Activate();
                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (editor.FileName == fileName)
                        {
                            editor.Activate();
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Drag & Drop后文件被打开
        /// </summary>
        /// <param name="fileName"></param>
        void FormI4Editor_Editor_FileDrop(string fileName)
        {
            OpenEditor(fileName);
        }

        /// <summary>
        /// Set encoding status.
        /// </summary>
        private void SetEncodingMenu()
        {
            // The submenu caption shows the active editor's encoding name, or the system default
            // encoding's name when no editor is open.
            this.barSubItemEncoding.Caption = (CurrentEditor != null) ? CurrentEditor.I4Edit.CurrentEncodingDisplayName : System.Text.Encoding.Default.EncodingName;

            // The same BarButtonItem objects are linked into both encoding submenus, so setting
            // Down here updates the check mark in both menus at once.
            for (int i = 0; i < this.barSubItemCharEncoding.ItemLinks.Count; i++)
            {
                DevExpress.XtraBars.BarButtonItem item = this.barSubItemCharEncoding.ItemLinks[i].Item as DevExpress.XtraBars.BarButtonItem;
                // Tag holds the code page stored when MakeEncodingMenu built the item; only the
                // item whose code page equals the editor's current encoding ends up checked, and
                // none is checked without an editor.
                int codePage = (int)item.Tag;
                item.Down = (CurrentEditor != null) && (CurrentEditor.I4Edit.CurrentEncoding.CodePage == codePage);
            }
        }

        /// <summary>
        /// Make encoding menu.
        /// </summary>
        private void MakeEncodingMenu()
        {
            // Builds one check-style item per encoding that the runtime reports, sorted by display
            // name, with the system default and UTF-8 encodings pinned to the top of both
            // submenus.
            System.Text.EncodingInfo[] encodings = System.Text.Encoding.GetEncodings();

            // Sorts the whole array in place by DisplayName before any item is created, so the
            // unpinned items are appended in alphabetical order.
            QSortEncodingInfos(encodings, 0, encodings.Length - 1);
            int pinned = 0;

            for (int i = 0; i < encodings.Length; i++)
            {
                System.Text.Encoding encoding = encodings[i].GetEncoding();

                DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();
                // The caption combines the display name with the encoding's body name in brackets,
                // so encodings whose display names are close can still be told apart.
                item.Caption = string.Format("{0}[{1}]", encodings[i].DisplayName, encoding.BodyName);
                item.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
                // The code page stored in Tag is the key that both SetEncodingMenu and
                // barButtonItemEncoding_ItemClick read back.
                item.Tag = encodings[i].CodePage;
                item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEncoding_ItemClick);

                // Each item is registered with the bar manager before it is linked into the
                // submenus.
                barManagerMain.Items.Add(item);

                // add popup menu.
                if (encoding.CodePage == System.Text.Encoding.Default.CodePage ||
                    encoding.CodePage == Encoding.UTF8.CodePage)
                {
                    // Insert(0) places each pinned item above the ones already there, so of the
                    // two pinned encodings, the one that sorts later ends up on top.
                    barSubItemCharEncoding.ItemLinks.Insert(0, item);

                    barSubItemEncoding.ItemLinks.Insert(0, item);
                    // pinned counts the links inserted at the top, and the separator index below
                    // depends on it.
                    pinned++;
                }
                else
                {
                    barSubItemCharEncoding.ItemLinks.Add(item);

                    barSubItemEncoding.ItemLinks.Add(item);
                }
            }

            // The check keeps the index in range when the submenu contains only pinned items.
            if (barSubItemCharEncoding.ItemLinks.Count > pinned)
            {
                // The separator goes after the items inserted at the top: two of them, or one
                // when the default code page is UTF-8.
                barSubItemCharEncoding.ItemLinks[pinned].BeginGroup = true;
                // Refresh makes the new group separator show on a link that has already been
                // added.
                barSubItemCharEncoding.ItemLinks[pinned].Refresh();
            }

            if (barSubItemEncoding.ItemLinks.Count > pinned)
            {
                barSubItemEncoding.ItemLinks[pinned].BeginGroup = true;
                barSubItemEncoding.ItemLinks[pinned].Refresh();
            }

            barSubItemCharEncoding.Refresh();
            barSubItemEncoding.Refresh();
        }

        /// <summary>
        /// QSort Encoding Infos.
        /// </summary>
        /// <param name="elements">elements.</param>
        /// <param name="left">left.</param>
        /// <param name="right">right.</param>
        private void QSortEncodingInfos(System.Text.EncodingInfo[] elements, int left, int right)
        {
            // Sorts elements[left..right] by DisplayName using a Hoare-style partition around the
            // middle element, then recurses into the two sides. For example, with names c, a, b,
            // the pivot is a: j stops at index 1, i stops at index 0, and the swap gives a, c, b;
            // the recursion on indices 1..2 then swaps c and b.
            int i = left;
            int j = right;
            System.Text.EncodingInfo pivot = elements[(left + right) / 2];

            // i stops at the first element that is not less than the pivot and j stops at the
            // first element that is not greater than it; swapping these two moves each element to
            // its correct side.
            while (i <= j)
            {
                while (elements[i].DisplayName.CompareTo(pivot.DisplayName) < 0)
                    i++;
                while (elements[j].DisplayName.CompareTo(pivot.DisplayName) > 0)
                    j--;

                // When i and j meet on one element equal to the pivot, it is swapped with itself
                // and both indices step past it, so the loop ends.
                if (i <= j)
                {
                    System.Text.EncodingInfo temp = elements[i];

                    elements[i] = elements[j];
                    elements[j] = temp;

                    i++;
                    j--;
                }
            }

            // After the partition, every element up to j sorts at or before the pivot and every
            // element from i on sorts at or after it, so these two ranges can be sorted on their
            // own.
            if (left < j) this.QSortEncodingInfos(elements, left, j);
            if (i < right) this.QSortEncodingInfos(elements, i, right);
        }

        /// <summary>
        /// encoding popup click.
        /// </summary>
        /// <param name="sender">sender item.</param>
        /// <param name="e">event argument.</param>
        private void barButtonItemEncoding_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Applies the clicked item's code page to the active editor and reloads a saved file
            // so its bytes are decoded again with the new encoding.
            DevExpress.XtraBars.BarButtonItem item = (DevExpress.XtraBars.BarButtonItem)e.Item;

            // With no editor there is nothing to apply, so the check mark that the click just set
            // is cleared.
            if (CurrentEditor == null)
            {
                item.Down = false;
                return;
            }

            // Only a saved file with unsaved changes asks first, because the reload below throws
            // away those edits; the dialog defaults to No, and answering No clears the check mark
            // and leaves the encoding as it was.
            if (CurrentEditor.I4Edit.NewFile == false &&
               CurrentEditor.I4Edit.Modified == true)
            {
                if (XtraMessageBox.Show(this, SyneTro.StringLib.Ask_File_Reload, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    item.Down = false;
                    return;
                }
            }

            int codePage = (int)item.Tag;
            // GetEncoding rebuilds the Encoding object from the code page stored in Tag.
            CurrentEditor.I4Edit.CurrentEncoding = System.Text.Encoding.GetEncoding(codePage);

            // A new, never-saved file has nothing to reload, so only the encoding is changed and
            // the text stays as it is.
            if (CurrentEditor.NewFile == false)
            {
                CurrentEditor.Open(CurrentEditor.FileName);
            }

            // Re-syncs the check marks so that only the item for the encoding now in effect shows
            // as down.
            SetEncodingMenu();
        }

        /// <summary>
        /// Make Recent Files. 
        /// </summary>
        private void MakeRecentFilesMenu(GarneZo.FtpServer server, string fileName, string remoteFileName)
        {
            // Records the file in RecentFiles and puts a fresh menu item for it at the top of the
            // Recent Files submenu, removing any older item for the same file. For example, if the
            // list is A, B, C and B is opened again, the result is B, A, C.
            RecentFile recent = RecentFiles.Add(server, fileName, remoteFileName);

            // Add popup menu.
            DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();
            item.Caption = recent.ToString();
            item.Tag = recent;
            item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRecentFile_ItemClick);

            // The loop walks backward so that RemoveAt does not shift the links that have not been
            // checked yet.
            for (int i = barSubItemRecentFiles.ItemLinks.Count - 1; i >= 0; i--)
            {
                DevExpress.XtraBars.BarButtonItem oldItem = barSubItemRecentFiles.ItemLinks[i].Item as DevExpress.XtraBars.BarButtonItem;

                RecentFile oldRecent = oldItem.Tag as RecentFile;

                // Remote entries match on server ID and remote file name; local entries match only
                // other server-less entries with the same document file name.
                if (server != null)
                {
                    if (oldRecent.Server != null)
                    {
                        if (server.ID == oldRecent.Server.ID && remoteFileName == oldRecent.RemoteFilename)
                        {
                            barSubItemRecentFiles.ItemLinks.RemoveAt(i);
                            // The old item is removed from the bar manager as well as from the
                            // submenu, so no unused items are left registered.
                            barManagerMain.Items.Remove(oldItem);
                        }
                    }
                }
                else
                {
                    if (oldRecent.Server == null && oldRecent.DocumentFilename == fileName)
                    {
                        barSubItemRecentFiles.ItemLinks.RemoveAt(i);
                        barManagerMain.Items.Remove(oldItem);
                    }
                }
            }

            barManagerMain.Items.Add(item);

            barSubItemRecentFiles.ItemLinks.Insert(0, item);

            barSubItemRecentFiles.Refresh();
        }

        /// <summary>
        /// Editor leave event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void FormI4Editor_Editor_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Editor enter event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void FormI4Editor_Editor_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Editors Document Modified event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void FormI4Editor_Editor_DocumentModifiedChanged(object sender, EventArgs e)
        {
            SetMdiTabIcon();
        }

        /// <summary>
        /// Editors received status message event.
        /// </summary>
        /// <param name="text">Editors received status message event.</param>
        void FormI4Editor_Editor_Message(string text)
        {
            // Status text can arrive from a non-UI thread. In that case the method calls itself
            // again through Invoke, which waits for the UI thread, and on that second call
            // InvokeRequired is false, so the caption is set.
            try
            {
                if (this.InvokeRequired)
                {
                    I4EditComponent.EditorMessageHandler callback = new I4EditComponent.EditorMessageHandler(this.FormI4Editor_Editor_Message);
                    this.Invoke(callback, new Object[] { text });
                }
                else
                {
                    barStaticItemStatus.Caption = text;
                }
            }
            catch
            {
            }
        }

        void FormI4Editor_Editor_Saved(bool saveAs, string fileName, string remoteFileName)
        {
            SetMdiTabIcon();
        }

        /// <summary>
        /// Editors Opend event.
        /// </summary>
        /// <param name="fileName">file name.</param>
        /// <param name="remoteFileName">remote file name.</param>
        void FormI4Editor_Editor_Opened(string fileName, string remoteFileName)
        {
            // Mirrors the editor's read-only state into the form's ReadOnly setting once a file
            // has been opened.
            if (this.CurrentEditor != null)
                this.ReadOnly = this.CurrentEditor.I4Edit.ReadOnly;
        }

        /// <summary>
        /// Overwrite Mode Changed event event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void FormI4Editor_Editor_OverwriteModeChanged(object sender, EventArgs e)
        {
            SetOverwriteMode();
        }

        /// <summary>
        /// Set overwrite mode.
        /// </summary>
        private void SetOverwriteMode()
        {
            // Without an active editor the caption keeps its previous text.
            if (CurrentEditor != null)
                this.barStaticItemOverwriteMode.Caption = (this.CurrentEditor.OverwriteMode == true) ? SyneTro.StringLib.OverwriteModeOVR : SyneTro.StringLib.OverwriteModeINS;
        }

        /// <summary>
        /// Show popop menu event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void FormI4Editor_Editor_ShowPopupMenu(object sender, EventArgs e)
        {
            this.popupMenuEditor.ShowPopup(System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Selection changed event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void FormI4Editor_Editor_SelectionChanged(object sender, ActiproSoftware.SyntaxEditor.SelectionEventArgs e)
        {
            this.SetEditorSelection();
        }

        /// <summary>
        /// Set selection status.
        /// </summary>
        private void SetEditorSelection()
        {
            if (CurrentEditor != null)
            {
                // The caret line is zero-based, so 1 is added for display; the column comes from
                // RealDisplayDocumentCharacter.
                barStaticItemEditorInfo.Caption = string.Format(SyneTro.StringLib.Editor_Row_Column_Index, CurrentEditor.I4Edit.Caret.EditPosition.Line + 1, CurrentEditor.I4Edit.RealDisplayDocumentCharacter);

                // With a selection, the file-info area shows the selection length and its first
                // and last offsets, and the character-code buttons are hidden and emptied.
                if (this.CurrentEditor.I4Edit.SelectedView.SelectedText.Length > 0)
                {
                    this.barStaticItemFileInfo.Caption = string.Format(SyneTro.StringLib.Editor_Select_Byte, CurrentEditor.I4Edit.SelectedView.SelectedText.Length, CurrentEditor.I4Edit.SelectedView.Selection.FirstOffset, CurrentEditor.I4Edit.SelectedView.Selection.LastOffset);

                    barButtonItemDec.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    barButtonItemHex.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                    barButtonItemDec.Caption = string.Empty;
                    barButtonItemDec.Tag = string.Empty;

                    barButtonItemHex.Caption = string.Empty;
                    barButtonItemHex.Tag = string.Empty;
                }
                else
                {
                    // With no selection, the file-info area shows the document length and the code
                    // of the character under the caret.
                    this.barStaticItemFileInfo.Caption = string.Format(SyneTro.StringLib.Editor_File_Size, CurrentEditor.DocumentLength);

                    // These trace lines are produced because DEBUG is defined at the top of this
                    // file, which keeps the Debug.WriteLine calls compiled in.
                    Debug.WriteLine("BlinkInterval=" + CurrentEditor.I4Edit.Caret.BlinkInterval);
                    Debug.WriteLine("CharacterColumn=" + CurrentEditor.I4Edit.Caret.CharacterColumn);
                    Debug.WriteLine("DocumentPosition=" + CurrentEditor.I4Edit.Caret.DocumentPosition);
                    Debug.WriteLine("DisplayDocumentPosition=" + CurrentEditor.I4Edit.Caret.DisplayDocumentPosition);
                    Debug.WriteLine("Offset=" + CurrentEditor.I4Edit.Caret.Offset);

                    Debug.WriteLine("=====================================================");

                    try
                    {
                        // Looks up the line at the caret's document position; the surrounding try
                        // keeps a failed lookup from breaking the status update.
                        DocumentLine currentLine = CurrentEditor.I4Edit.Document.Lines[CurrentEditor.I4Edit.Caret.DocumentPosition.Line];

                        // The character is shown only when the line has text and the caret index
                        // is inside it. For example, with the line "abc" and the caret at
                        // character 3 (after the last letter), 3 is not less than 3, so the
                        // buttons are hidden.
                        if (!string.IsNullOrEmpty(currentLine.Text) && CurrentEditor.I4Edit.Caret.DocumentPosition.Character >= 0 && currentLine.Length > CurrentEditor.I4Edit.Caret.DocumentPosition.Character)
                        {
                            Char ch = currentLine.Text[CurrentEditor.I4Edit.Caret.DocumentPosition.Character];
                            // The character's code is shown in decimal and in hex, for example 'A'
                            // gives Dec:65 and Hex:41; Tag keeps the bare number without the
                            // prefix.
                            UInt32 i = System.Convert.ToUInt32(ch);

                            barButtonItemDec.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                            barButtonItemHex.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

                            barButtonItemDec.Caption = "Dec:" + string.Format("{0:G}", i);
                            barButtonItemDec.Tag = string.Format("{0:G}", i);

                            barButtonItemHex.Caption = "Hex:" + string.Format("{0:X}", i);
                            barButtonItemHex.Tag = string.Format("{0:X}", i);
                        }
                        else
                        {
                            barButtonItemDec.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                            barButtonItemHex.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                            barButtonItemDec.Caption = string.Empty;
                            barButtonItemDec.Tag = string.Empty;

                            barButtonItemHex.Caption = string.Empty;
                            barButtonItemHex.Tag = string.Empty;
                        }
                    }
                    catch { }
                }
            }
            else
            {
                // With no editor, the position and file-info captions and the code-button captions
                // are emptied.
                barStaticItemEditorInfo.Caption = string.Empty;
                barStaticItemFileInfo.Caption = string.Empty;

                barButtonItemDec.Caption = string.Empty;
                barButtonItemHex.Caption = string.Empty;
            }
        }

        /// <summary>
        /// Undo redo status changed event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void FormI4Editor_Editor_DocumentUndoRedoStateChanged(object sender, ActiproSoftware.SyntaxEditor.UndoRedoStateChangedEventArgs e)
        {
            this.SetUndoRedoStatus();
        }

        /// <summary>
        /// Set Undo Redo status.
        /// </summary>
        private void SetUndoRedoStatus()
        {
            if (CurrentEditor != null)
            {
                // Each button is enabled only when the editor reports at least one step to undo or
                // redo; both are disabled when no editor is active.
                barButtonItemUndo.Enabled = (CurrentEditor.UndoCount > 0) ? true : false;
                barButtonItemRedo.Enabled = (CurrentEditor.RedoCount > 0) ? true : false;
            }
            else
            {
                barButtonItemUndo.Enabled = false;
                barButtonItemRedo.Enabled = false;
            }
        }

        /// <summary>
        /// Editors Macro Recording changed event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        void FormI4Editor_Editor_MacroRecordingStateChanged(object sender, EventArgs e)
        {
            this.SetMacroStatus();
        }

        /// <summary>
        /// Sets the macro buttons from the active editor's recording state; nothing changes when no
        /// editor is active.
        /// </summary>
        private void SetMacroStatus()
        {
            if (CurrentEditor != null)
            {
                switch (CurrentEditor.MacroState)
                {
                    // While recording, Run is disabled, Record becomes Stop, and Pause and Cancel
                    // are enabled.
                    case MacroRecordingState.Recording:

                        barButtonItemEditorMacroRun.Enabled = false;

                        barButtonItemEditorMacroRecord.Caption = SyneTro.StringLib.Macro_Stop;
                        barButtonItemEditorMacroRecord.Hint = "Stop Recording";

                        barButtonItemEditorMacroPause.Caption = SyneTro.StringLib.Macro_Pause;
                        barButtonItemEditorMacroPause.Enabled = true;
                        barButtonItemEditorMacroPause.Down = false;
                        barButtonItemEditorMacroPause.Hint = "Pause Recording";

                        barButtonItemEditorMacroCancel.Enabled = true;
                        break;
                    // Paused only turns the Pause button into a pressed Resume button; Run, Record
                    // and Cancel keep the state they already had.
                    case MacroRecordingState.Paused:
                        barButtonItemEditorMacroPause.Caption = SyneTro.StringLib.Macro_Resume;
                        barButtonItemEditorMacroPause.Down = true;
                        barButtonItemEditorMacroPause.Hint = "Resume Recording";
                        break;
                    default:
                        // When not recording, Run is enabled only if a macro has been recorded
                        // before; Pause and Cancel are disabled.
                        barButtonItemEditorMacroRun.Enabled = (CurrentEditor.I4Edit.MacroRecording.LastMacroCommand != null) ? true : false;

                        barButtonItemEditorMacroRecord.Caption = SyneTro.StringLib.Macro_Record;
                        barButtonItemEditorMacroRecord.Hint = "Record Macro";

                        barButtonItemEditorMacroPause.Caption = SyneTro.StringLib.Macro_Pause;
                        barButtonItemEditorMacroPause.Enabled = false;
                        barButtonItemEditorMacroPause.Down = false;
                        barButtonItemEditorMacroPause.Hint = "Pause Recording";

                        barButtonItemEditorMacroCancel.Enabled = false;

                        break;
                }
            }
        }

        /// <summary>
        /// Title Active.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">event argument.</param>
        private void XtraFormMdiMain_MdiChildActivate(object sender, System.EventArgs e)
        {
            // Hides the highlighting-setup, find and replace popups of every editor child, so that
            // only the newly active editor's find and replace popups are shown again below;
            // children that are not editors are skipped.
            foreach (Form child in MdiChildren)
            {
                XtraFormI4Editor editor = child as XtraFormI4Editor;

                if (editor == null)
                    continue;

                editor.I4Edit.HideHighlightingStyleSetup();

                editor.I4Edit.HideFindPopup();
                editor.I4Edit.HideReplacePopup();
            }

            if (CurrentEditor != null)
            {
                CurrentEditor.I4Edit.ShowFindPopup();
                CurrentEditor.I4Edit.ShowReplacePopup();

                // A remote file is titled "server - [remote name] - saved title"; a local file is
                // titled "[file name] - saved title", for example "[a.txt] - Main". With no editor
                // the plain saved title is restored.
                if (CurrentEditor.RemoteFileName != null && CurrentEditor.RemoteFileName != string.Empty)
                {
                    try
                    {
                        Text = string.Format("{0} - [{1}] - {2}", CurrentEditor.Server, CurrentEditor.RemoteFileName, this.saveTitle);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    Text = string.Format("[{0}] - {1}", CurrentEditor.FileName, this.saveTitle);
                }
            }
            else
            {
                Text = this.saveTitle;
            }

            // The drop panel is shown only when no editor is active.
            this.panelControlDrop.Visible = (CurrentEditor == null);

            // Menus are enabled or disabled first; then each Set* call refreshes its own status
            // items from the new CurrentEditor, or clears them when there is none.
            this.EnableEditorMenus(CurrentEditor != null);

            this.SetUndoRedoStatus();
            this.SetEditorSelection();
            this.SetOverwriteMode();
            this.SetMacroStatus();
            this.SetEncodingMenu();

            if (CurrentEditor != null)
            {
                // Keeps the previously active editor's key before recording the new one.
                beforEditorKey = currentEditorKey;
                currentEditorKey = CurrentEditor.EditorKey;

                // Re-applies the shared edit options each time an editor becomes active, so option
                // changes made while another editor was active take effect here as well.
                CurrentEditor.I4Edit.EditorInit(editOptions);

                if (SyneTro.I4EditFindReplaceOptions.ApplyFindOptionAllFiles)
                {
                    // Copies the form-wide find settings saved by
                    // FormI4Editor_Editor_ApplyFindOptionAllFiles, so a search started in one file
                    // carries over to this one.
                    CurrentEditor.I4Edit.FindOptions.FindText = this.GlobalFindOption.FindText;
                    CurrentEditor.I4Edit.FindOptions.MatchCase = this.GlobalFindOption.MatchCase;
                    CurrentEditor.I4Edit.FindOptions.MatchWholeWord = this.GlobalFindOption.MatchWholeWord;
                    CurrentEditor.I4Edit.FindOptions.SearchInSelection = this.GlobalFindOption.SearchInSelection;
                    CurrentEditor.I4Edit.FindOptions.SearchType = this.GlobalFindOption.SearchType;
                    CurrentEditor.I4Edit.FindOptions.SearchUp = this.GlobalFindOption.SearchUp;
                }

                // Loads the language definition that matches the activated editor's current
                // language.
                LoadLanguageDefinition(CurrentEditor.I4Edit.CurrentLanguage);

                CurrentEditor.I4Edit.CheckModifedFromWatcher();

                // Shows the last status message this editor produced, since the status bar still
                // held the previous editor's text.
                FormI4Editor_Editor_Message(CurrentEditor.LastMessage);

                // The two split flags give four cases, and exactly one of the four split buttons
                // ends up down: none, horizontal only, vertical only, or both (four-way).
                this.barButtonItemNoSplits.Down = !CurrentEditor.I4Edit.HasHorizontalSplit && !CurrentEditor.I4Edit.HasVerticalSplit;
                this.barButtonItemSplitHorizontally.Down = CurrentEditor.I4Edit.HasHorizontalSplit && !CurrentEditor.I4Edit.HasVerticalSplit;
                this.barButtonItemSplitVertically.Down = !CurrentEditor.I4Edit.HasHorizontalSplit && CurrentEditor.I4Edit.HasVerticalSplit;
                this.barButtonItemSplitFourWay.Down = CurrentEditor.I4Edit.HasHorizontalSplit && CurrentEditor.I4Edit.HasVerticalSplit;

                this.barSubItemFileType.Caption = CurrentEditor.I4Edit.FileType;
                this.ReadOnly = CurrentEditor.I4Edit.ReadOnly;
            }
        }

        /// <summary>
        /// set enable of main menu.
        /// </summary>
        /// <param name="enable">enable</param>
        private void EnableEditorMenus(bool enable)
        {
            // Turns the file, edit, search, format, column and macro commands on or off together,
            // depending on whether an editor is active.
            this.barButtonItemCloseFile.Enabled = enable;
            this.barButtonItemCloseAllFiles.Enabled = enable;
            this.barButtonItemReopen.Enabled = enable;
            this.barButtonItemFtpSaveFile.Enabled = enable;
            this.barButtonItemSaveFile.Enabled = enable;
            this.barButtonItemSaveAsFile.Enabled = enable;
            this.barButtonItemSaveAllFiles.Enabled = enable;
            this.barButtonItemExecSort.Enabled = enable;
            this.barSubItemConversionFile.Enabled = enable;
            this.barSubItemCharEncoding.Enabled = enable;
            this.barButtonItemPrintFile.Enabled = enable;
            this.barButtonItemPrintPreview.Enabled = enable;
            this.barButtonItemPrintPageSetup.Enabled = enable;

            this.barSubItemEdit.Enabled = enable;
            this.barSubItemSearch.Enabled = enable;
            this.barSubItemFormat.Enabled = enable;
            this.barSubItemColumn.Enabled = enable;
            this.barSubItemMarco.Enabled = enable;

            // When enabling, the toggle buttons are synced to the active editor's view settings.
            if (enable && CurrentEditor != null)
            {
                this.barButtonItemColumnMode.Down = CurrentEditor.I4Edit.ColumnMode;

                this.barButtonItemShowLineNumber.Down = CurrentEditor.I4Edit.LineNumberMarginVisible;
                this.barButtonItemShowTab.Down = CurrentEditor.I4Edit.WhitespaceTabsVisible;
                this.barButtonItemShowSpace.Down = CurrentEditor.I4Edit.WhitespaceSpacesVisible;
                this.barButtonItemShowEndOfLine.Down = CurrentEditor.I4Edit.WhitespaceLineEndsVisible;

                this.barButtonItemAutoConvertTabsToSpaces.Down = CurrentEditor.I4Edit.AutoConvertTabsToSpaces;

                // Each chained assignment first writes the shared editOptions value into the
                // editor and then uses that same value for the button, so the editor and the
                // button always agree with editOptions.
                this.barButtonItemVirtualSpaceAtLineEnd.Down = CurrentEditor.I4Edit.VirtualSpaceAtLineEndEnabled = this.editOptions.VirtualSpaceAtLineEndEnabled;
                this.barButtonItemVirtualSpaceAtDocumentEnd.Down = CurrentEditor.I4Edit.VirtualSpaceAtDocumentEndEnabled = this.editOptions.VirtualSpaceAtDocumentEndEnabled;
            }
        }
    }
}
