/*
 * Handles the main window's menu and toolbar clicks for files, editing, indentation, column
 * blocks, macros, fonts, column guides, justification, casing and syntax language. Almost every
 * handler first checks CurrentEditor for null and then forwards to that editor or its I4Edit
 * control, so a click with no open editor does nothing there. Settings handlers write into the
 * shared editOptions object before that check, so a choice made with no editor open is still
 * stored, and then apply it to the current editor only. LoadLanguageDefinition keeps the language
 * buttons' pressed states in step with one language and is reused by the save handlers.
 * Recent-file entries with a server are downloaded over FTP before being opened.
 */
#pragma warning disable 0618
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Commands;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraTabbedMdi;
using I4Edit.Properties;
using SyneTro;
using SyneTro.Column;
using SyneTro.Setup;
using SyneTro.Sort;
using GarneZo;

namespace I4Edit
{
    public partial class XtraFormMdiMain : XtraForm
    {
        #region 檔案選單事件

        private void barButtonItemCloseFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.Close();
        }

        /// <summary>
        /// Closes every MDI child in turn, stopping as soon as Ask.CancelExit is true after a
        /// close, so the children not yet reached stay open.
        /// </summary>
        private void barButtonItemCloseAllFiles_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A Cancel of an earlier prompt must not stop this run.
            Ask.CancelExit = false;
            // Counting down from the last index keeps each index inside MdiChildren even if
            // closing a form removes it from that array, which the loop reads again on every pass.
            for (int i = this.MdiChildren.Length - 1; i >= 0; i--)
            {
                var ed = this.MdiChildren[i] as XtraFormI4Editor;
                ed.Close();
                // When the flag is set after this close, the handler returns at once and leaves
                // the remaining children untouched.
                if (Ask.CancelExit) return;
            }
        }

        /// <summary>
        /// Saves the current editor with the plain, non-save-as call and, only for a file that was
        /// new, refreshes the language buttons and the recent-files menu.
        /// </summary>
        private void barButtonItemSaveFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                // Read before Save runs, so the check below sees whether the file was new at the
                // start of this save, whatever Save does to the flag.
                var newfile = CurrentEditor.I4Edit.NewFile;
                // A false result ends the handler, so neither the language buttons nor the
                // recent-files list change after a save that did not complete.
                if (!CurrentEditor.Save(false)) return;
                if (newfile)
                {
                    // 伴隨語法切換
                    LoadLanguageDefinition(CurrentEditor.I4Edit.CurrentLanguage);
                    // The recent-files menu gets the server, local name and remote name; the
                    // recent-file handler at the end of this file opens entries with the same
                    // three values.
                    MakeRecentFilesMenu(CurrentEditor.Server, CurrentEditor.FileName,
                        CurrentEditor.RemoteFileName);
                }
            }
        }

        /// <summary>
        /// Passing true to Save is the only difference from the plain save call; the result is not
        /// checked, so the language buttons are refreshed from the editor's language whether or not
        /// the save went through.
        /// </summary>
        private void barButtonItemSaveAsFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                CurrentEditor.Save(true);
                // 伴隨語法切換
                LoadLanguageDefinition(CurrentEditor.I4Edit.CurrentLanguage);
            }
        }

        /// <summary>
        /// Saves every MDI child, last to first, with the plain save call; each result is ignored,
        /// so one false result does not stop the others, and no menus or language buttons are
        /// refreshed here.
        /// </summary>
        private void barButtonItemSaveAllFiles_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (var i = this.MdiChildren.Length - 1; i >= 0; i--)
            {
                var ed = this.MdiChildren[i] as XtraFormI4Editor;
                ed.Save(false);
            }
        }

        /// <summary>
        /// Sorting is left wholly to the I4Edit control; this form keeps no sort state and passes
        /// no options.
        /// </summary>
        private void barButtonItemExecSort_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                // 接收到使用者通知, 執行排序動作
                CurrentEditor.I4Edit.Sort();
            }
        }

        private void barButtonItemPrintPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                CurrentEditor.I4Edit.PrintPreview(true); // 顯示檔案的列印預覽結果
            }
        }

        /// <summary>
        /// The print, preview and page-setup handlers act on the current editor's I4Edit control
        /// only and never read or write editOptions.
        /// </summary>
        private void barButtonItemPrintFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                CurrentEditor.I4Edit.Print();
            }
        }

        private void barButtonItemPrintPageSetup_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                CurrentEditor.I4Edit.ShowPageSetupForm();
            }
        }

        private void barButtonItemExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        #endregion

        #region 編輯選單事件

        /// <summary>
        /// Undo and redo act through the Document's UndoRedo object rather than through the
        /// selected view.
        /// </summary>
        private void barButtonItemUndo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.Document.UndoRedo.Undo();
        }

        private void barButtonItemRedo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.Document.UndoRedo.Redo();
        }

        /// <summary>
        /// Select all, select word and select to matching bracket forward to I4Edit with no
        /// argument, so they work from that control's own caret and selection.
        /// </summary>
        private void barButtonItemSelectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.SelectAll();
        }

        private void barButtonItemSelectWord_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.SelectWord();
        }

        private void barButtonItemSelectToMatchingBracket_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.SelectToMatchingBracket();
        }

        private void barButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.CopyToClipboard();
        }

        /// <summary>
        /// Cut goes through SelectedView, while copy and paste go through I4Edit itself.
        /// </summary>
        private void barButtonItemCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.SelectedView.CutToClipboard();
        }

        private void barButtonItemPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.PasteFromClipboard();
        }

        /// <summary>
        /// Find and replace open popups on I4Edit, while FindPrev and FindNext below are called
        /// directly without showing one.
        /// </summary>
        private void barButtonItemFind_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.OpenFindPopup();
        }

        private void barButtonItemFindPrev_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.FindPrev();
        }

        private void barButtonItemFindNext_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.FindNext();
        }

        private void barButtonItemReplace_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.OpenReplacePopup();
        }

        /// <summary>
        /// The go-to-line dialog is given the I4Edit control and shown modally with this form as
        /// owner.
        /// </summary>
        private void barButtonItemGotoLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) new XtraFormGotoLine(CurrentEditor.I4Edit).ShowDialog(this);
        }

        /// <summary>
        /// The four bookmark handlers forward to I4Edit's toggle, previous, next and clear methods;
        /// this form keeps no bookmark state.
        /// </summary>
        private void barButtonItemToggleBookmark_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.EditToggleBookmark();
        }

        private void barButtonItemPrevBookmark_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.PreviousBookmark();
        }

        private void barButtonItemNextBookmark_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.NextBookmark();
        }

        private void barButtonItemClearBookmark_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.ClearBookmark();
        }

        private void barButtonItemIncrementalSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The argument is the only difference from the reverse handler below: false here, true
            // there.
            if (CurrentEditor != null)
                CurrentEditor.I4Edit.SelectedView.FindReplace.IncrementalSearch.PerformSearch(false);
        }

        private void barButtonItemReverseIncrementalSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
                CurrentEditor.I4Edit.SelectedView.FindReplace.IncrementalSearch.PerformSearch(true);
        }

        /// <summary>
        /// Tab and space conversion run as custom edit commands raised on the selected view, each
        /// built with the editor's CurrentEncoding.
        /// </summary>
        private void barButtonItemTabToSpace_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                CurrentEditor.I4Edit.SelectedView.RaiseEditCommand(
                    new SyneTro.CustomCommand.ConvertTabsToSpacesCommand(CurrentEditor.I4Edit.CurrentEncoding));
            }
        }

        private void barButtonItemSpaceToTab_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                CurrentEditor.I4Edit.SelectedView.RaiseEditCommand(
                    new SyneTro.CustomCommand.ConvertSpacesToTabsCommand(CurrentEditor.I4Edit.CurrentEncoding));
            }
        }

        private void barButtonItemTrimTailingSpace_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                // A zero-length selection means nothing is selected, so the whole document is
                // trimmed; otherwise only the selected text range is.
                if (CurrentEditor.I4Edit.SelectedView.Selection.IsZeroLength)
                    CurrentEditor.I4Edit.Document.TrimTrailingWhitespace();
                else
                    CurrentEditor.I4Edit.Document.TrimTrailingWhitespace(CurrentEditor.I4Edit.SelectedView.Selection.TextRange);
            }
        }

        private void barButtonItemDeleteBlankLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                // Unlike the tab, space and justify commands, this custom command is built without
                // an encoding.
                CurrentEditor.I4Edit.SelectedView.RaiseEditCommand(new SyneTro.CustomCommand.DeleteBlankLinesCommand());
            }
        }

        #endregion

        #region 縮排動作事件

        /// <summary>
        /// Indent and outdent act on the selected view, so they follow that view's selection.
        /// </summary>
        private void barButtonItemIndent_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                CurrentEditor.I4Edit.SelectedView.Indent();
            }
        }

        private void barButtonItemOutdent_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                CurrentEditor.I4Edit.SelectedView.Outdent();
            }
        }

        private void barButtonItemAutoIndenting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Pressed maps to Smart indenting and released to None; the value goes into
            // editOptions first, so it is kept even when no editor is open.
            editOptions.IndentType = (barButtonItemAutoIndenting.Down)
                ? ActiproSoftware.SyntaxEditor.IndentType.Smart
                : ActiproSoftware.SyntaxEditor.IndentType.None;
            if (CurrentEditor == null) return;
            // Only the current editor is updated; other open editors are not touched by this
            // handler.
            CurrentEditor.I4Edit.IndentType = editOptions.IndentType;
        }

        private void barButtonItemShowIndentationGuides_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same order as auto indenting: editOptions is written first, then the current editor,
            // if any, copies the value.
            editOptions.IndentationGuidesVisible = barButtonItemShowIndentationGuides.Down;
            if (CurrentEditor == null) return;
            CurrentEditor.I4Edit.IndentationGuidesVisible = editOptions.IndentationGuidesVisible;
        }

        private void barEditItemIndentGuideLineColor_EditValueChanged(object sender, EventArgs e)
        {
            // The cast needs EditValue to hold a boxed Color; the color reaches the editor through
            // RendererResolved rather than a property of I4Edit itself.
            editOptions.IndentationGuideColor = (Color)barEditItemIndentGuideLineColor.EditValue;
            if (CurrentEditor == null) return;
            CurrentEditor.I4Edit.RendererResolved.IndentationGuideColor = editOptions.IndentationGuideColor;
        }

        private void barEditItemTabSize_EditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt16 turns a null EditValue into 0 and throws for text that is not a
            // number or for a value outside -32768..32767, in which case editOptions is left
            // unchanged because the throw comes before the assignment.
            editOptions.TabSize = Convert.ToInt16(barEditItemTabSize.EditValue);
            if (CurrentEditor == null) return;
            CurrentEditor.I4Edit.Document.TabSize = editOptions.TabSize;
        }

        #endregion

        #region 直行區塊操作事件

        private void barButtonItemColumnMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The toggle's pressed state is copied to the current editor's ColumnMode; with no
            // editor open the button changes but nothing is stored.
            if (CurrentEditor != null) CurrentEditor.ColumnMode = barButtonItemColumnMode.Down;
        }

        private void barButtonItemInsertFillColumns_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Read-only editors are skipped here and in the insert-number handler, so neither
            // insert dialog opens on them.
            if (CurrentEditor == null || CurrentEditor.I4Edit.ReadOnly) return;
            new XtraFormInsertFill(CurrentEditor.I4Edit).ShowDialog(this);
        }

        private void barButtonItemInsertNumber_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor == null || CurrentEditor.I4Edit.ReadOnly) return;
            new XtraFormInsertNumber(CurrentEditor.I4Edit).ShowDialog(this);
        }

        private void barButtonItemSumColumns_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the two insert handlers, this one has no read-only check, so the sum dialog
            // opens for read-only editors as well.
            if (CurrentEditor != null) new XtraFormSumColumns(CurrentEditor.I4Edit).ShowDialog(this);
        }

        #endregion

        #region 巨集指令

        /// <summary>
        /// The four macro handlers forward run, record, pause/resume and cancel to the editor form
        /// itself rather than to its I4Edit control.
        /// </summary>
        private void barButtonItemEditorMacroRun_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.MacroRun();
        }

        private void barButtonItemEditorMacroRecord_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.MacroRecording();
        }

        private void barButtonItemEditorMacroPause_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.MacroPauseResume();
        }

        private void barButtonItemEditorMacroCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.MacroCancel();
        }

        #endregion

        #region 顯示設定

        private void barButtonItemFont_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog receives editOptions itself; on OK the setup is saved first and then the
            // normal-mode and column-mode fonts are copied to the current editor.
            using (var frm = new XtraFormSetFont(editOptions))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // SaveSetup runs whether or not an editor is open, so the fonts are saved even
                    // when there is nothing to apply them to.
                    SaveSetup();
                    if (CurrentEditor != null)
                    {
                        CurrentEditor.I4Edit.NormalModeFont = editOptions.NormalModeFont;
                        CurrentEditor.I4Edit.ColumnModeFont = editOptions.ColumnModeFont;
                    }
                }
            }
        }

        #endregion

        #region Column Guideline

        /// <summary>
        /// With no editor open the dialog is not shown at all, so when
        /// barButtonItemShowColumnGuideLine_ItemClick calls this, the guide count stays as it was.
        /// </summary>
        private void barButtonItemColumnGuideLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                // The dialog is given the ColumnGuides collection from editOptions, and on OK the
                // whole editOptions is passed to ShowColumnGuides.
                using (var frm = new XtraFormColumnLine(editOptions.ColumnGuides))
                {
                    // 讓使用者設定直行引導線
                    if (frm.ShowDialog(this) == DialogResult.OK) CurrentEditor.I4Edit.ShowColumnGuides(editOptions);
                }
            }
        }

        /// <summary>
        /// Turns the column-guide display on or off, first forcing the guide setup dialog when
        /// pressed with no guides defined.
        /// </summary>
        private void barButtonItemShowColumnGuideLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // 按下按鈕, 表示要顯示直行引導線
                if (barButtonItemShowColumnGuideLine.Down)
                {
                    // 如果引導線集合裡沒有引導線, 強制執行設定畫面
                    if (editOptions.ColumnGuides.Count == 0) barButtonItemColumnGuideLine_ItemClick(sender, e);
                    // 如果引導線集合裡還是沒有引導線, 表示無法設定任何引導線, 停止後續動作
                    if (editOptions.ColumnGuides.Count == 0)
                    {
                        // Releasing the button makes the finally block store false. Example:
                        // pressing it with no editor open and an empty collection skips the
                        // dialog, the count stays 0, Down becomes false and ShowColumnGuide is
                        // saved as false.
                        barButtonItemShowColumnGuideLine.Down = false;
                        return;
                    }
                }
            }
            finally
            {
                // The finally block also runs after the early return, so ShowColumnGuide always
                // ends equal to the button's final state, for both pressing and releasing.
                editOptions.ShowColumnGuide = barButtonItemShowColumnGuideLine.Down;
                // 目的在更新顯示狀態
                if (CurrentEditor != null) CurrentEditor.I4Edit.ShowColumnGuides(editOptions);
            }
        }

        #endregion

        #region 調校*.Text功能

        /// <summary>
        /// The three justify handlers raise custom commands on the selected view, each built with
        /// CurrentEncoding like the tab and space conversion commands.
        /// </summary>
        private void barButtonItemLeftJustify_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                CurrentEditor.I4Edit.SelectedView.RaiseEditCommand(
                    new SyneTro.CustomCommand.LeftJustifyCommand(CurrentEditor.I4Edit.CurrentEncoding));
            }
        }

        private void barButtonItemCenterJustify_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                CurrentEditor.I4Edit.SelectedView.RaiseEditCommand(
                    new SyneTro.CustomCommand.CenterJustifyCommand(CurrentEditor.I4Edit.CurrentEncoding));
            }
        }

        private void barButtonItemRightJustify_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                CurrentEditor.I4Edit.SelectedView.RaiseEditCommand(
                    new SyneTro.CustomCommand.RightJustifyCommand(CurrentEditor.I4Edit.CurrentEncoding));
            }
        }

        /// <summary>
        /// The three casing handlers pass a CharacterCasing value to I4Edit's
        /// ChangeCharacterCasing; what each value does, including Normal for capitalize, is up to
        /// that method.
        /// </summary>
        private void barButtonItemToUpperCase_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.ChangeCharacterCasing(CharacterCasing.Upper);
        }

        private void barButtonItemToLowerCase_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.ChangeCharacterCasing(CharacterCasing.Lower);
        }

        private void barButtonItemCapitalize_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CurrentEditor != null) CurrentEditor.I4Edit.ChangeCharacterCasing(CharacterCasing.Normal);
        }

        private void barButtonItemInvertCase_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Invert goes through the selected view's ToggleCharacterCasing, not through
            // ChangeCharacterCasing.
            if (CurrentEditor != null) CurrentEditor.I4Edit.SelectedView.ToggleCharacterCasing();
        }

        #endregion

        #region 語法選單

        /// <summary>
        /// Sets each language button's pressed state by comparing it with language, so at most one
        /// button stays pressed, then loads that language into the current editor only when it
        /// differs. Example: after a save the editor's own CurrentLanguage is passed in, the two
        /// are equal, and only the buttons change.
        /// </summary>
        private void LoadLanguageDefinition(Language language)
        {
            // 異常控制
            barButtonItemLanguageNone.Down = language == Language.None;
            barButtonItemLanguageAssembly.Down = language == Language.Assembly;
            barButtonItemLanguageBatch.Down = language == Language.BatchFile;
            barButtonItemLanguageC.Down = language == Language.C;
            barButtonItemLanguageCSharp.Down = language == Language.CSharp;
            barButtonItemLanguageCpp.Down = language == Language.Cpp;
            barButtonItemLanguageCSS.Down = language == Language.CSS;
            barButtonItemLanguageHTML.Down = language == Language.HTML;
            barButtonItemLanguageINIFile.Down = language == Language.INIFile;
            barButtonItemLanguageJava.Down = language == Language.Java;
            barButtonItemLanguageJScript.Down = language == Language.JScript;
            barButtonItemLanguageJson.Down = language == Language.Json;
            barButtonItemLanguageLua.Down = language == Language.Lua;
            barButtonItemLanguageMsil.Down = language == Language.MSIL;
            barButtonItemLanguagePascal.Down = language == Language.Pascal;
            barButtonItemLanguagePerl.Down = language == Language.Perl;
            barButtonItemLanguagePHP.Down = language == Language.PHP;
            barButtonItemLanguagePowerShell.Down = language == Language.PowerShell;
            barButtonItemLanguagePython.Down = language == Language.Python;
            barButtonItemLanguageRtf.Down = language == Language.Rtf;
            barButtonItemLanguageRuby.Down = language == Language.Ruby;
            barButtonItemLanguageSQL.Down = language == Language.SQL;
            barButtonItemLanguageVBDotNet.Down = language == Language.VBDotNet;
            barButtonItemLanguageVBScript.Down = language == Language.VBScript;
            barButtonItemLanguageXAML.Down = language == Language.XAML;
            barButtonItemLanguageXML.Down = language == Language.XML;
            barButtonItemLanguageCustom.Down = language == Language.CustomDynamic;
            // 正常控制
            if (CurrentEditor != null && CurrentEditor.I4Edit.CurrentLanguage != language)
            {
                // Skipping the load when the language already matches means that syncing the
                // buttons alone never reloads the definition.
                CurrentEditor.I4Edit.LoadLanguageDefinition(language);
            }
        }

        /// <summary>
        /// Each language handler passes its own Language value; LoadLanguageDefinition then resets
        /// every button's pressed state from that value, whatever the click did to it.
        /// </summary>
        private void barButtonItemLanguageAssembly_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.Assembly);
        }

        private void barButtonItemLanguageBatch_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.BatchFile);
        }

        private void barButtonItemLanguageC_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.C);
        }

        private void barButtonItemLanguageCSharp_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.CSharp);
        }

        private void barButtonItemLanguageCpp_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.Cpp);
        }

        private void barButtonItemLanguageCSS_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.CSS);
        }

        private void barButtonItemLanguageHTML_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.HTML);
        }

        private void barButtonItemLanguageINIFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.INIFile);
        }

        private void barButtonItemLanguageJava_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.Java);
        }

        private void barButtonItemLanguageJScript_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.JScript);
        }

        private void barButtonItemLanguageJson_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.Json);
        }

        private void barButtonItemLanguageLua_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.Lua);
        }

        private void barButtonItemLanguageMsil_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.MSIL);
        }

        private void barButtonItemLanguagePascal_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.Pascal);
        }

        private void barButtonItemLanguagePerl_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.Perl);
        }

        private void barButtonItemLanguagePHP_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.PHP);
        }

        private void barButtonItemLanguagePowerShell_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.PowerShell);
        }

        private void barButtonItemLanguagePython_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.Python);
        }

        private void barButtonItemLanguageRtf_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.Rtf);
        }

        private void barButtonItemLanguageRuby_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.Ruby);
        }

        private void barButtonItemLanguageSQL_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.SQL);
        }

        private void barButtonItemLanguageVBDotNet_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.VBDotNet);
        }

        private void barButtonItemLanguageVBScript_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.VBScript);
        }

        private void barButtonItemLanguageXAML_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.XAML);
        }

        private void barButtonItemLanguageXML_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.XML);
        }

        private void barButtonItemLanguageCustom_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.CustomDynamic);
        }

        /// <summary>
        /// None goes the same way as any other value: its button is pressed and, if the editor has
        /// another language, Language.None is loaded into it.
        /// </summary>
        private void barButtonItemLanguageNone_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadLanguageDefinition(Language.None);
        }

        #endregion

        /// <summary>
        /// Menus are enabled or disabled once, by whether an editor exists at load time, and the
        /// encoding menu is built.
        /// </summary>
        private void XtraFormMdiMain_Load(object sender, EventArgs e)
        {
            EnableEditorMenus(CurrentEditor != null);
            MakeEncodingMenu();
        }

        private void barButtonItemRecentFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The clicked item's Tag carries the RecentFile entry that holds the server, local
            // name and remote name.
            var rcntfile = e.Item.Tag as RecentFile;
            // 遠端檔案
            if (rcntfile.Server != null)
            {
                // A non-null Server marks a remote file: it is downloaded to the local
                // DocumentFilename before opening, and success is judged by Server.HasError
                // afterwards, not by a return value.
                var ftp = new Ftp(this, rcntfile.Server);
                ftp.DownloadFile(rcntfile.RemoteFilename, rcntfile.DocumentFilename);
                // 有可能網路不通！
                if (rcntfile.Server.HasError)
                {
                    // The message text comes from the server object, and the handler returns
                    // without opening any editor.
                    XtraMessageBox.Show(this, rcntfile.Server.LastErrorMessage, Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
            }

            // Local entries arrive here with a null server and open directly; remote ones only
            // after a download that left no error.
            OpenEditor(rcntfile.Server, rcntfile.DocumentFilename, rcntfile.RemoteFilename);
        }
    }
}
