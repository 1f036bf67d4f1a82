/*
 * Drives the main window's column commands in xUnit UI tests, each inside
 * FormatJobsTests.WithEditor. The tests switch column mode by Alt+C or its bar item, mark box
 * selections through the editor's selection API and answer the dialogs the commands open. After
 * each step they check the document text.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using SyneTro;
using Xunit;

namespace I4Edit.Tests
{
    public class ColumnJobsTests : UiTest
    {
        static void Box(I4EditComponent editor, int line, int character, int lastLine, int lastCharacter) =>
            editor.SelectedView.Selection.SelectRange(new EditPosition(line, character), new EditPosition(lastLine, lastCharacter), SelectionModes.Box);

        [Fact]
        public void ColumnModeTakesKeyboardBoxesIntoVirtualSpaceAndGoesBack()
        {
            FormatJobsTests.WithEditor("abcdef\nab\nabcdefgh", (main, editor) =>
            {
                Click(main, "barButtonItemVirtualSpaceAtLineEnd");
                Key(main, Keys.Alt | Keys.C);
                Assert.True(editor.ColumnMode);
                Assert.Equal(editor.ColumnModeFont, editor.Font);
                foreach (var k in new[] { Keys.Control | Keys.Home, Keys.Right, Keys.Right, Keys.Shift | Keys.Down, Keys.Shift | Keys.Down,
                    Keys.Shift | Keys.Right, Keys.Shift | Keys.Right, Keys.Shift | Keys.Right, Keys.Shift | Keys.Right })
                    editor.SelectedView.PerformKey(k);
                Assert.Equal("cdef\r\n\r\ncdef", editor.SelectedView.SelectedText);
                editor.SelectedView.TypeText("X");
                // Typing replaces the box on every line with one X, so "abcdefgh" keeps only its
                // last two characters after it.
                Assert.Equal("abX\nabX\nabXgh", editor.Document.Text);
                editor.SelectedView.PerformKey(Keys.Right);
                editor.SelectedView.PerformKey(Keys.Right);
                Assert.Equal(5, editor.Caret.CharacterColumn);

                Key(main, Keys.Alt | Keys.C);
                Assert.False(editor.ColumnMode);
                Assert.Equal(editor.NormalModeFont, editor.Font);
                Assert.False(editor.VirtualSpaceAtLineEndEnabled);
            });
        }

        [Fact]
        public void InsertFillAndNumbersIntoABoxAndSumAColumn()
        {
            FormatJobsTests.WithEditor("abcdef\nab\nabcdefgh", (main, editor) =>
            {
                Click(main, "barButtonItemColumnMode");
                // Columns 1 to 3 are replaced on each line by the "--" typed into the dialog; on
                // the short line "ab" only its "b" falls in the box.
                Box(editor, 0, 1, 2, 3);
                OnDialog(d => { All(d).OfType<TextBox>().First().Text = "--"; Press(d, "OK"); });
                Click(main, "barButtonItemInsertFillColumns");
                Assert.Equal("a--def\na--\na--defgh", editor.Document.Text);

                Box(editor, 0, 0, 2, 0);
                OnDialog(d =>
                {
                    All(Field<Control>(d, "spinEditFirst")).OfType<TextBox>().First().Text = "254";
                    All(d).OfType<CheckBox>().ToList().ForEach(c => c.Checked = true);
                    Press(d, "OK");
                });
                Click(main, "barButtonItemInsertNumber");
                // Numbers start at 254 and rise by one per line. With every option box ticked they
                // come out in hexadecimal, zero-padded to the widest: 254→0FE, 255→0FF, 256→100.
                Assert.Equal("0FEa--def\n0FFa--\n100a--defgh", editor.Document.Text);

                editor.Document.Text = "1,200\n3.5";
                // The sum 1,200 + 3.5 = 1203.5 shows the comma read as a group separator; the
                // result is compared in the current culture's decimal format.
                Box(editor, 0, 0, 1, 5);
                string sum = null;
                OnDialog(d => { sum = All(d).OfType<TextBox>().First().Text; Press(d, "Close"); });
                Click(main, "barButtonItemSumColumns");
                Assert.Equal(1203.5m.ToString(), sum);

                Click(main, "barButtonItemReadOnly");
                Click(main, "barButtonItemInsertFillColumns");
                Click(main, "barButtonItemInsertNumber");
                Assert.Equal("1,200\n3.5", editor.Document.Text);
                Click(main, "barButtonItemReadOnly");
            });
        }

        [Fact]
        public void JustifyTheSelectedLinesLeftCentreAndRight()
        {
            FormatJobsTests.WithEditor("", (main, editor) =>
            {
                editor.Document.Text = "  ab  \ncdef  ";
                // Offsets 0 to 13 cover both six-character lines, so each line is aligned within
                // six columns: centring "ab" gives two spaces per side and "cdef" one.
                FormatJobsTests.Select(editor, 0, 13);
                Click(main, "barButtonItemLeftJustify");
                Assert.Equal("ab    \ncdef  ", editor.Document.Text);
                Click(main, "barButtonItemRightJustify");
                Assert.Equal("    ab\n  cdef", editor.Document.Text);
                Click(main, "barButtonItemCenterJustify");
                Assert.Equal("  ab  \n cdef ", editor.Document.Text);

                // One column wide: a line that fills it or runs past it gets no padding.
                editor.Document.Text = "abcdef\nabc";
                foreach (var item in new[] { "Left", "Center", "Right" })
                {
                    FormatJobsTests.Select(editor, 2, 8);
                    Click(main, "barButtonItem" + item + "Justify");
                    Assert.Equal("abcdef\nabc", editor.Document.Text);
                }
            });
        }
    }
}
