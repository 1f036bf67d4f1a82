/*
 * Tests the main window's editing commands end to end. Each test runs inside RunAndClose and opens
 * a main window with one new document through Start. It then clicks bar items by field name, sends
 * keys or raw window messages, and checks the text, selection, caret and item states. Type follows
 * the keyboard's message order, so a key taken as a shortcut never reaches the text box as a
 * character.
 */
using System.Linq;
using System.Windows.Forms;
using I4Edit;
using SyneTro;
using Xunit;

namespace I4Edit.Tests
{
    public class EditJobsTests : UiTest
    {
        /// <summary>Runs the body, then disposes the forms it opened, so no window outlives its thread.</summary>
        internal static void RunAndClose(System.Action body) => Run(() =>
        {
            // Only the forms the body opened are disposed, even when an assertion throws; the last
            // Pump lets the disposal messages run.
            var before = Application.OpenForms.Cast<Form>().ToList();
            try { body(); }
            finally { foreach (var form in Application.OpenForms.Cast<Form>().Except(before).ToList()) form.Dispose(); Pump(); }
        });

        /// <summary>The main window with one new document to type in.</summary>
        internal static XtraFormMdiMain Start(out I4EditComponent edit, string text = "")
        {
            var main = new XtraFormMdiMain();
            main.Show();
            Pump();
            Click(main, "barButtonItemNewFile");
            edit = ((XtraFormI4Editor)main.ActiveMdiChild).I4Edit;
            edit.SelectedView.TypeText(text);
            Pump();
            return main;
        }

        /// <summary>
        /// Types keys (held with the modifiers) as a user's keyboard sends them to the text box: each key down, pre-processed as
        /// the message loop does, and unless that took it, dispatched with its character.
        /// </summary>
        internal static void Type(Control box, string keys, Keys modifiers = Keys.None)
        {
            foreach (char c in keys)
            {
                // 0x100 is WM_KEYDOWN and 0x102 WM_CHAR. The key code is the uppercase character
                // with the Keys modifier flags OR-ed in, which for letters equals the virtual-key
                // code: 'x' goes down as Keys.X (0x58) and is then sent as the character 'x'.
                var down = Message.Create(box.Handle, 0x100, (System.IntPtr)(char.ToUpperInvariant(c) | (int)modifiers), System.IntPtr.Zero);
                // When pre-processing takes the key, neither message is sent, so the box gets no
                // character for it.
                if (box.PreProcessMessage(ref down)) continue;
                Send(box, 0x100, char.ToUpperInvariant(c) | (int)modifiers, 0);
                Send(box, 0x102, c, 0);
            }
            Pump();
        }
        internal static void Type(I4EditComponent edit, string keys) => Type(edit.TextArea, keys);

        static bool Enabled(Form main, string item) => Field<DevExpress.XtraBars.BarItem>(main, item).Enabled;

        [Fact]
        public void UndoAndRedoAreEnabledOnlyWithSomethingToUndoOrRedo()
        {
            RunAndClose(() =>
            {
                var main = Start(out var edit);
                // A fresh document has no history, so both items start disabled. Typing enables
                // only Undo, and one Undo empties the text and swaps which item is enabled.
                Assert.False(Enabled(main, "barButtonItemUndo"));
                Assert.False(Enabled(main, "barButtonItemRedo"));
                edit.SelectedView.TypeText("abc");
                Assert.True(Enabled(main, "barButtonItemUndo"));
                Assert.False(Enabled(main, "barButtonItemRedo"));
                Click(main, "barButtonItemUndo");
                Assert.Equal("", edit.Document.Text);
                Assert.False(Enabled(main, "barButtonItemUndo"));
                Assert.True(Enabled(main, "barButtonItemRedo"));
                Click(main, "barButtonItemRedo");
                Assert.Equal("abc", edit.Document.Text);
                Assert.False(Enabled(main, "barButtonItemRedo"));
            });
        }

        [Fact]
        public void SelectAllWordAndBracketInNormalAndColumnMode()
        {
            RunAndClose(() =>
            {
                var main = Start(out var edit, "call(one,\ntwo) word_x");
                foreach (bool column in new[] { false, true })
                {
                    if (column) Click(main, "barButtonItemColumnMode");
                    Assert.Equal(column, edit.ColumnMode);
                    Click(main, "barButtonItemSelectAll");
                    // The document holds "\n" line ends, while the selected text comes back with
                    // "\r\n".
                    Assert.Equal("call(one,\r\ntwo) word_x", edit.SelectedView.SelectedText);
                    // Offset 18 is the "d" inside "word_x", and the whole word, underscore
                    // included, is selected. Offset 4 is the opening bracket, whose match lies
                    // across the line break.
                    edit.Caret.Offset = 18;
                    Click(main, "barButtonItemSelectWord");
                    Assert.Equal("word_x", edit.SelectedView.SelectedText);
                    edit.Caret.Offset = 4;
                    Click(main, "barButtonItemSelectToMatchingBracket");
                    Assert.Equal("(one,\r\ntwo)", edit.SelectedView.SelectedText);
                }
            });
        }

        [Fact]
        public void CutCopyPasteAlsoPlainTextInColumnModeAndABoxInNormalMode()
        {
            RunAndClose(() =>
            {
                var main = Start(out var edit, "ab\ncd\nef");
                edit.SelectedView.Selection.SelectRange(0, 2, ActiproSoftware.SyntaxEditor.SelectionModes.Normal);
                Click(main, "barButtonItemCut");
                Assert.Equal("\ncd\nef", edit.Document.Text);
                Click(main, "barButtonItemPaste");
                Click(main, "barButtonItemPaste");
                Assert.Equal("abab\ncd\nef", edit.Document.Text);
                edit.SelectedView.Selection.SelectRange(5, 10, ActiproSoftware.SyntaxEditor.SelectionModes.Normal);
                Click(main, "barButtonItemCopy");
                Click(main, "barButtonItemColumnMode");
                edit.Caret.Offset = 1;
                Click(main, "barButtonItemPaste");
                Assert.Equal("acdbab\ncefd\nef", edit.Document.Text);
                edit.SelectedView.Selection.SelectRange(0, 9, ActiproSoftware.SyntaxEditor.SelectionModes.Box);
                Click(main, "barButtonItemCopy");
                Assert.Equal("ac\r\nce", edit.SelectedView.SelectedText);
                Click(main, "barButtonItemColumnMode");
                edit.Caret.Offset = edit.Document.Length;
                Click(main, "barButtonItemPaste");
                Assert.Equal("acdbab\ncefd\nefac\nce", edit.Document.Text);
            });
        }

        [Fact]
        public void VirtualSpaceAtLineEndAndDocumentEndFollowTheirItems()
        {
            RunAndClose(() =>
            {
                var main = Start(out var edit, "ab\ncd");
                Assert.True(Field<DevExpress.XtraBars.BarButtonItem>(main, "barButtonItemVirtualSpaceAtLineEnd").Down);
                var end = edit.TextArea.GetPositionFromCharIndex(2);
                // 0x201 and 0x202 are WM_LBUTTONDOWN and WM_LBUTTONUP, with 1 as MK_LBUTTON and
                // the point packed as y in the high word and x in the low. The click lands 40
                // pixels right of the end of "ab", which puts the caret in virtual space past
                // column 2.
                Send(edit.TextArea, 0x201, 1, (end.Y + 2) << 16 | end.X + 40);
                Send(edit.TextArea, 0x202, 0, (end.Y + 2) << 16 | end.X + 40);
                int column = edit.Caret.EditPosition.Character;
                Assert.True(column > 2);
                Type(edit, "x");
                Assert.Equal("ab" + new string(' ', column - 2) + "x\ncd", edit.Document.Text);
                // With line-end virtual space off, Right at the end of "cd" stays at column 2.
                // Once document-end virtual space is on, Right reaches column 3, so "y" follows a
                // space.
                Click(main, "barButtonItemVirtualSpaceAtLineEnd");
                Key(edit, Keys.Control | Keys.End);
                Key(edit, Keys.Right);
                Assert.Equal(2, edit.Caret.EditPosition.Character);
                Click(main, "barButtonItemVirtualSpaceAtDocumentEnd");
                Assert.True(edit.VirtualSpaceAtDocumentEndEnabled);
                Key(edit, Keys.Right);
                Type(edit, "y");
                Assert.EndsWith("x\ncd y", edit.Document.Text);
                // A new document opens with both items as they now stand: line-end virtual space
                // off and document-end on.
                Click(main, "barButtonItemNewFile");
                var second = ((XtraFormI4Editor)main.ActiveMdiChild).I4Edit;
                Assert.False(second.VirtualSpaceAtLineEndEnabled);
                Assert.True(second.VirtualSpaceAtDocumentEndEnabled);
            });
        }

        [Fact]
        public void InsertDateTimeReplacesTheSelectionWithNow()
        {
            RunAndClose(() =>
            {
                var main = Start(out var edit, "at: now");
                edit.SelectedView.Selection.SelectRange(4, 7, ActiproSoftware.SyntaxEditor.SelectionModes.Normal);
                // The selected "now" is replaced by a time that DateTime.Parse accepts in the
                // current culture, at most a minute old, with the caret left after it.
                Click(main, "barButtonItemInsertDataTime");
                Assert.StartsWith("at: ", edit.Document.Text);
                var inserted = System.DateTime.Parse(edit.Document.Text.Substring(4));
                Assert.InRange(System.DateTime.Now - inserted, System.TimeSpan.Zero, System.TimeSpan.FromMinutes(1));
                Assert.Equal(edit.Document.Length, edit.Caret.Offset);
            });
        }

        [Fact]
        public void CommentAndUncommentTheSelectedLinesByTheirShortcuts()
        {
            RunAndClose(() =>
            {
                var main = Start(out var edit);
                edit.Document.Text = "a\n  b\nc";
                edit.SelectedView.Selection.SelectRange(0, 5, ActiproSoftware.SyntaxEditor.SelectionModes.Normal);
                Key(edit, Keys.Control | Keys.Alt | Keys.B);
                Assert.Equal("--a\n--  b\nc", edit.Document.Text);
                Key(edit, Keys.Control | Keys.Alt | Keys.Shift | Keys.B);
                Assert.Equal("a\n  b\nc", edit.Document.Text);
                Click(main, "barButtonItemLanguagePython");
                Key(edit, Keys.Control | Keys.Alt | Keys.B);
                Assert.Equal("#a\n#  b\nc", edit.Document.Text);
            });
        }
    }
}
