/*
 * Handles the main MDI window's miscellaneous commands: copying a hex value or a color to the
 * clipboard, toggling a column guide at the caret, commenting or uncommenting blocks, opening the
 * highlighting style setup, and jumping back to an earlier editor on Ctrl+Tab. The editor commands
 * act on CurrentEditor and return early when it is null. Ctrl+Tab depends on tabPressCount, which
 * OnKeyDown resets whenever Control is the only modifier, and on beforEditorKey.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using ActiproSoftware.SyntaxEditor;

using SyneTro;

namespace I4Edit
{
    public partial class XtraFormMdiMain : XtraForm
    {
        #region UI Function - Misc
        private void barButtonItemHex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Tag holds the bare hex digits, so a Tag of "1F" puts "0x1F" on the clipboard; a null
            // or empty Tag copies nothing.
            string value = barButtonItemHex.Tag as string;
            if (String.IsNullOrEmpty(value)) return;

            Clipboard.Clear();
            Clipboard.SetText($"0x{value}");
        }

        private void barButtonItemAppendGuidLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CurrentEditor == null) return;
            try
            {
                int column = CurrentEditor.I4Edit.Caret.DisplayCharacterColumn;

                // The guide is placed one column before the caret's display column, so a caret at
                // column 10 gives a guide value of 9.
                column--;
                // A guide already at that column is removed instead of added, so the button
                // toggles it; in both branches guides are switched on and redrawn.
                for (int i = 0; i < editOptions.ColumnGuides.Count; i++) {
                    if(editOptions.ColumnGuides[i].Value == column) {
                        editOptions.ColumnGuides.RemoveAt(i);
                        editOptions.ShowColumnGuide = barButtonItemShowColumnGuideLine.Down = true;
                        CurrentEditor.I4Edit.ShowColumnGuides(editOptions);
                        return;
                    }
                }
                this.editOptions.ColumnGuides.Add(new SyneTro.ColumnGuide(ColumnGuideValueType.Column, column, Color.RosyBrown, DashStyle.Dot));

                editOptions.ShowColumnGuide = barButtonItemShowColumnGuideLine.Down = true;
                CurrentEditor.I4Edit.ShowColumnGuides(editOptions);
            }
            catch (Exception) { }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if(e.Modifiers == Keys.Control)
            {
                // Resetting here makes the next Ctrl+Tab count as the first press.
                tabPressCount = 0;
            }
            base.OnKeyDown(e);
        }
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Tab | Keys.Control:
                    // Only the first Ctrl+Tab after a reset jumps to the child whose EditorKey
                    // equals beforEditorKey, when that key is nonzero and differs from the current
                    // editor's; returning true consumes the key.
                    if (tabPressCount == 0 &&CurrentEditor != null)
                    {
                        if(beforEditorKey != 0 && beforEditorKey != CurrentEditor.EditorKey)
                        {
                            for (int i=0;i<MdiChildren.Length;i++)
                            {
                                XtraFormI4Editor xtraForm = MdiChildren[i] as XtraFormI4Editor;
                                if (xtraForm == null) continue;

                                if(beforEditorKey == xtraForm.EditorKey)
                                {
                                    xtraForm.Activate();
                                    tabPressCount++;
                                    return true;
                                }
                            }
                        }
                    }
                    // Any other press only increments the counter and falls through to base
                    // handling.
                    tabPressCount++;
                    break;
            }

            return base.ProcessCmdKey(ref message, keys);
        }


        private void barButtonItemComment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CurrentEditor == null) return;
            CurrentEditor.I4Edit.CommentBlock();
        }

        private void barButtonItemUncomment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CurrentEditor == null) return;
            CurrentEditor.I4Edit.UncommentBlock();
        }

        private void barEditItemCopyColor_HiddenEditor(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Color color = (Color)barEditItemCopyColor.EditValue;
            // The color is written as its signed ARGB integer, so opaque red gives -65536.
            Clipboard.SetText($"{color.ToArgb()}");
        }

        private void barButtonItemShowHighlightingSetup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CurrentEditor != null)
            {
                 CurrentEditor.I4Edit.ShowHighlightingStyleSetup();
            }
        }
        #endregion

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
