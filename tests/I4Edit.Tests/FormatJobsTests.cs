/*
 * Exercises the edit and format commands on an untitled document: tab and space conversion in
 * stream and box selections, trimming and blank-line removal, indenting and auto-indent, case
 * changes, the tab-size menu box and keyboard macros. Every test goes through WithEditor, which
 * opens a main window, types the starting text into a new file and hands the window and its editor
 * component to the test body. Afterwards it answers No to the save question, exits, and restores
 * the static untitled-file counter. Select makes a stream selection by offsets.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SyneTro;
using Xunit;

namespace I4Edit.Tests
{
    public class FormatJobsTests : UiTest
    {
        /// <summary>Starts the main window with a new file holding the typed text; runs the job, then exits without saving.</summary>
        internal static void WithEditor(string typed, Action<XtraFormMdiMain, I4EditComponent> job)
        {
            // The untitled-file number counts on through the process; it is given back so other tests see their own.
            int sequence = I4EditComponent.NewFileSequence;
            // The finally restores the counter even when an assertion inside the job throws.
            try { RunEditor(typed, job); } finally { I4EditComponent.NewFileSequence = sequence; }
        }

        static void RunEditor(string typed, Action<XtraFormMdiMain, I4EditComponent> job)
        {
            Run(() =>
            {
                var main = new XtraFormMdiMain();
                main.Show();
                Pump();
                Click(main, "barButtonItemNewFile");
                var editor = ((XtraFormI4Editor)main.ActiveMdiChild).I4Edit;
                editor.SelectedView.TypeText(typed);
                job(main, editor);
                // Queued before Exit so that the save question it raises is answered No and the
                // typed text is never written.
                OnDialog(ask => Press(ask, "No"));
                Click(main, "barButtonItemExit");
            });
        }

        /// <summary>
        /// Stream mode selects a continuous run of characters across lines, unlike the Box
        /// selections the column-mode cases make.
        /// </summary>
        internal static void Select(I4EditComponent editor, int start, int end) =>
            editor.SelectedView.Selection.SelectRange(start, end, ActiproSoftware.SyntaxEditor.SelectionModes.Stream);

        [Fact]
        public void TabsToSpacesAndBackAreOneUndoStepEach()
        {
            WithEditor("", (main, editor) =>
            {
                // At the default tab size of 4, one tab becomes four spaces and four spaces one
                // tab, and each conversion is undone by a single Undo.
                editor.Document.Text = "\ta\n    b";
                Click(main, "barButtonItemTabToSpace");
                Assert.Equal("    a\n    b", editor.Document.Text);
                Click(main, "barButtonItemUndo");
                Assert.Equal("\ta\n    b", editor.Document.Text);
                Click(main, "barButtonItemSpaceToTab");
                Assert.Equal("\ta\n\tb", editor.Document.Text);
                Click(main, "barButtonItemUndo");
                Assert.Equal("\ta\n    b", editor.Document.Text);
                // Offsets 3 to 9 start at the second line, so only its four spaces become a tab.
                Select(editor, 3, 9);
                Click(main, "barButtonItemSpaceToTab");
                Assert.Equal("\ta\n\tb", editor.Document.Text);
                Click(main, "barButtonItemColumnMode");
                editor.SelectedView.Selection.SelectRange(new ActiproSoftware.SyntaxEditor.EditPosition(0, 0), new ActiproSoftware.SyntaxEditor.EditPosition(1, 1), ActiproSoftware.SyntaxEditor.SelectionModes.Box);
                Click(main, "barButtonItemTabToSpace");
                Assert.Equal("    a\n    b", editor.Document.Text);
                Click(main, "barButtonItemUndo");
                Assert.Equal("\ta\n\tb", editor.Document.Text);
                // A box converts only within its columns; whole lines selected as a stream convert whole.
                editor.Document.Text = "    a   b\n    c   d\n    e   f";
                // The box covers columns 0 to 4 on three lines, which holds each leading run of
                // four spaces; the spaces between the letters lie outside it and stay.
                editor.SelectedView.Selection.SelectRange(new ActiproSoftware.SyntaxEditor.EditPosition(0, 0), new ActiproSoftware.SyntaxEditor.EditPosition(2, 4), ActiproSoftware.SyntaxEditor.SelectionModes.Box);
                Click(main, "barButtonItemSpaceToTab");
                Assert.Equal("\ta   b\n\tc   d\n\te   f", editor.Document.Text);
                // Tab size 8, a box from past the end of an empty line over the second tabs (columns 9 to 16).
                editor.Document.TabSize = 8;
                editor.Document.Text = "\n\ta\tb\n\ta\tb";
                editor.SelectedView.Selection.SelectRange(new ActiproSoftware.SyntaxEditor.EditPosition(0, 9), new ActiproSoftware.SyntaxEditor.EditPosition(2, 3), ActiproSoftware.SyntaxEditor.SelectionModes.Box);
                Click(main, "barButtonItemTabToSpace");
                Assert.Equal("\n\ta       b\n\ta       b", editor.Document.Text);
                editor.Document.TabSize = 4;
                Click(main, "barButtonItemColumnMode");
                editor.Document.Text = "\ta\n\tb\nc";
                // "\ta\n\tb" is five characters, so offsets 0 to 6 take in both lines with their
                // newline, and "c" is left alone.
                Select(editor, 0, 6);
                Click(main, "barButtonItemTabToSpace");
                Assert.Equal("    a\n    b\nc", editor.Document.Text);
            });
        }

        [Fact]
        public void TrimAndDeleteBlankLinesWorkOnTheDocumentOrTheSelection()
        {
            WithEditor("a  \n\nb \t\n\nc ", (main, editor) =>
            {
                // Offsets 0 to 4 cover "a  \n", so only the first line loses its spaces; with just
                // a caret the command then trims every line.
                Select(editor, 0, 4);
                Click(main, "barButtonItemTrimTailingSpace");
                Assert.Equal("a\n\nb \t\n\nc ", editor.Document.Text);
                editor.Caret.Offset = 0;
                Click(main, "barButtonItemTrimTailingSpace");
                Assert.Equal("a\n\nb\n\nc", editor.Document.Text);
                // On "a\n\nb\n\nc" offsets 0 to 4 hold only the first blank line, so the second
                // stays until the caret-only run.
                Select(editor, 0, 4);
                Click(main, "barButtonItemDeleteBlankLine");
                Assert.Equal("a\nb\n\nc", editor.Document.Text);
                editor.Caret.Offset = 0;
                Click(main, "barButtonItemDeleteBlankLine");
                Assert.Equal("a\nb\nc", editor.Document.Text);
            });
        }

        [Fact]
        public void IndentOutdentAndAutoIndenting()
        {
            WithEditor("a\nb", (main, editor) =>
            {
                Select(editor, 0, 3);
                Click(main, "barButtonItemIndent");
                Assert.Equal("\ta\n\tb", editor.Document.Text);
                Click(main, "barButtonItemOutdent");
                Assert.Equal("a\nb", editor.Document.Text);
                editor.Document.Text = "\tx";
                editor.Caret.Offset = 2;
                // Auto-indenting starts on, so this first click turns it off and "y" gets no tab;
                // the second click turns it on, and "\nz" typed after "\tx" copies the tab.
                Click(main, "barButtonItemAutoIndenting");
                editor.SelectedView.TypeText("\ny");
                Assert.Equal("\tx\ny", editor.Document.Text);
                editor.Caret.Offset = 2;
                Click(main, "barButtonItemAutoIndenting");
                editor.SelectedView.TypeText("\nz");
                Assert.Equal("\tx\n\tz\ny", editor.Document.Text);
            });
        }

        [Fact]
        public void CaseChangesInNormalAndColumnMode()
        {
            WithEditor("hello wORLD\nfoo bAR", (main, editor) =>
            {
                // Offsets 0 to 11 cover the whole first line; each command then changes it and
                // leaves the second line alone.
                Select(editor, 0, 11);
                Click(main, "barButtonItemToUpperCase");
                Assert.Equal("HELLO WORLD\nfoo bAR", editor.Document.Text);
                Click(main, "barButtonItemToLowerCase");
                Assert.Equal("hello world\nfoo bAR", editor.Document.Text);
                Click(main, "barButtonItemCapitalize");
                Assert.Equal("Hello World\nfoo bAR", editor.Document.Text);
                Click(main, "barButtonItemInvertCase");
                Assert.Equal("hELLO wORLD\nfoo bAR", editor.Document.Text);

                Click(main, "barButtonItemColumnMode");
                // The box spans columns 4 to 7, which is "O w" on the first line and "bAR" on the
                // second: upper case gives "O W" and "BAR", capitalizing gives "Bar", and
                // inverting gives "o w" and "bAR".
                editor.SelectedView.Selection.SelectRange(new ActiproSoftware.SyntaxEditor.EditPosition(0, 4), new ActiproSoftware.SyntaxEditor.EditPosition(1, 7), ActiproSoftware.SyntaxEditor.SelectionModes.Box);
                Click(main, "barButtonItemToUpperCase");
                Assert.Equal("hELLO WORLD\nfoo BAR", editor.Document.Text);
                Click(main, "barButtonItemCapitalize");
                Assert.Equal("hELLO WORLD\nfoo Bar", editor.Document.Text);
                Click(main, "barButtonItemInvertCase");
                Assert.Equal("hELLo wORLD\nfoo bAR", editor.Document.Text);
            });
        }

        [Fact]
        public void TabSizeFromTheMenuAndConvertingTabsWhileTyping()
        {
            WithEditor("", (main, editor) =>
            {
                var item = Field<DevExpress.XtraBars.BarEditItem>(main, "barEditItemTabSize");
                var spin = Field<System.Collections.Generic.List<ToolStripItem>>(item, "Uis").OfType<ToolStripControlHost>()
                    .SelectMany(h => All(h.Control)).OfType<NumericUpDown>().First();
                Assert.Equal("4", spin.Text);
                // The spin box must sit to the right of its label, not over it.
                Assert.True(spin.Parent.Left > spin.Parent.Parent.Controls.OfType<Label>().Single().Right);
                spin.Text = "8";
                Pump();
                Assert.Equal(8, editor.Document.TabSize);
                // A click on the box's up arrow steps on from the typed value; Down in the box of the open menu steps back,
                // and the closed menu leaves the keyboard to the document.
                Send(spin.Controls[0], 0x201, 1, 4 << 16 | 8);
                Send(spin.Controls[0], 0x202, 0, 4 << 16 | 8);
                Assert.Equal(9, editor.Document.TabSize);
                var host = Field<System.Collections.Generic.List<ToolStripItem>>(item, "Uis").OfType<ToolStripControlHost>().First();
                ((ToolStripDropDownItem)host.OwnerItem).ShowDropDown();
                spin.Focus();
                var down = Message.Create(spin.Handle, 0x100, (IntPtr)Keys.Down, IntPtr.Zero);
                host.Owner.PreProcessMessage(ref down);
                Pump();
                Assert.Equal(8, editor.Document.TabSize);
                ((ToolStripDropDown)host.Owner).Close();
                Assert.True(editor.TextArea.Focused);
                editor.SelectedView.TypeText("a\tb");
                // At tab size 8, "a" then a tab reaches column 8 and "b" leaves the caret at
                // column 9.
                Assert.Equal(9, editor.Caret.CharacterColumn);
                // With auto-convert on, a tab typed at column 9 becomes seven spaces up to 16,
                // while the tab typed earlier stays a tab character.
                Click(main, "barButtonItemAutoConvertTabsToSpaces");
                editor.SelectedView.TypeText("\tc");
                Assert.Equal("a\tb       c", editor.Document.Text);
            });
        }

        [Fact]
        public void KeyboardMacroRecordPauseStopCancelAndRun()
        {
            WithEditor("", (main, editor) =>
            {
                var run = Field<DevExpress.XtraBars.BarItem>(main, "barButtonItemEditorMacroRun");
                var status = Field<DevExpress.XtraBars.BarItem>(main, "barStaticItemStatus");
                Assert.False(run.Enabled);
                Click(main, "barButtonItemEditorMacroRecord");
                Assert.Equal("Macro recording is active", status.Caption);
                Assert.Equal(StringLib.Macro_Stop, Field<DevExpress.XtraBars.BarItem>(main, "barButtonItemEditorMacroRecord").Caption);
                // While paused, "-" is typed into the document but not recorded; the second Pause
                // click resumes recording.
                editor.SelectedView.TypeText("ab");
                Click(main, "barButtonItemEditorMacroPause");
                Assert.Equal("Macro recording is paused", status.Caption);
                editor.SelectedView.TypeText("-");
                Click(main, "barButtonItemEditorMacroPause");
                editor.SelectedView.TypeText("c\n");
                Assert.False(run.Enabled);
                Click(main, "barButtonItemEditorMacroRecord");
                Assert.True(run.Enabled);

                // A new recording that is cancelled keeps its typed "x" but leaves the earlier
                // macro in place, so Ctrl+M replays "abc\n", without the paused "-".
                Click(main, "barButtonItemEditorMacroRecord");
                editor.SelectedView.TypeText("x");
                Click(main, "barButtonItemEditorMacroCancel");
                Assert.Equal("ab-c\nx", editor.Document.Text);
                Key(main, Keys.Control | Keys.M);
                Assert.Equal("ab-c\nxabc\n", editor.Document.Text);
            });
        }
    }
}
