/*
 * Drives the editor's search features through its real forms and keys: the find and replace
 * dialogs, find next and previous, incremental search, go to line, bookmarks and word
 * highlighting. Each test opens a dialog with its shortcut, fills its controls by field name,
 * presses a button, then checks selection offsets, document text or the status bar. A message box
 * or modal dialog is answered by a handler registered with OnDialog before the action that shows
 * it; registered afterwards, it would never run. Offsets in the comments count from the start of
 * the document, with "\n" as one character.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyneTro;
using Xunit;
using static I4Edit.Tests.EditJobsTests;

namespace I4Edit.Tests
{
    public class SearchJobsTests : UiTest
    {
        /// <summary>
        /// Sends the shortcut to the editor and takes the last visible form of type T, which is the
        /// dialog the keys just opened; Last throws when no such form is visible, so a shortcut
        /// that opens nothing fails here.
        /// </summary>
        static T Open<T>(I4EditComponent edit, Keys keys) where T : Form
        {
            Key(edit, keys);
            return Application.OpenForms.OfType<T>().Last(f => f.Visible);
        }

        /// <summary>Answers the next message box with OK and hands back its text.</summary>
        static System.Func<string> AnswerOk()
        {
            // The handler fills the captured text when the box appears; the returned function
            // reads it later, so it stays null until a message box has actually been shown.
            string text = null;
            OnDialog(box => { text = MessageText(box); Press(box, "OK"); });
            return () => text;
        }

        /// <summary>
        /// Reads the caption of the main form's status bar item, where find next and replace all
        /// report their results.
        /// </summary>
        static string Status(Form main) => Field<DevExpress.XtraBars.BarItem>(main, "barStaticItemStatus").Caption;

        [Fact]
        public void FindDialogMarksAnEmptyInputCountsFindsAndKeepsItsHistory()
        {
            RunAndClose(() =>
            {
                // In "one two One\ntwo one" the case-insensitive matches of "one" start at 0, 8
                // and 16.
                var main = Start(out var edit, "one two One\ntwo one");
                edit.Caret.Offset = 0;
                var find = Open<XtraFormEditorFind>(edit, Keys.Control | Keys.F);
                var what = Field<MemoEdit>(find, "memoEditFindText");
                var marks = Field<DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider>(find, "dxErrorProvider");
                // The dialog opens with the word at the caret already filled in.
                Assert.Equal("one", what.Text);
                what.Text = "";
                Press(find, "Search");
                // An empty search text is not run; the box is marked with the required-input error
                // instead.
                Assert.Equal(StringLib.Req_input, marks.GetError(what));
                what.Text = "zzz";
                // Changing the text clears the mark at once, before any button is pressed.
                Assert.Equal("", marks.GetError(what));
                var message = AnswerOk();
                Press(find, "Search");
                Assert.Equal(StringLib.Error_Not_Found_String, message());
                what.Text = "one";
                message = AnswerOk();
                Press(find, "Count");
                // Count reports all three matches (0, 8 and 16) in one message, and the dialog
                // stays open for the next press.
                Assert.Equal(string.Format(StringLib.Find_result, 3), message());
                Assert.Contains("3", message());
                // A search that hits closes the dialog and selects the first match after the
                // caret, here the one at 0.
                Press(find, "Search");
                Assert.True(find.IsDisposed);
                Assert.Equal(0, edit.SelectedView.Selection.FirstOffset);
                Assert.Equal("one", edit.SelectedView.SelectedText);

                edit.Caret.Offset = 0;
                find = Open<XtraFormEditorFind>(edit, Keys.Control | Keys.F);
                Field<MemoEdit>(find, "memoEditFindText").Text = "";
                Field<SimpleButton>(find, "simpleButtonFindHistory").PerformClick();
                var history = Field<DevExpress.XtraBars.PopupMenu>(find, "popupMenuFindHistory");
                // Searches for "zzz" and "one" leave exactly two history entries; the empty
                // attempt and the Count press add none.
                Assert.Equal(2, history.ItemLinks.Count);
                // Entry captions carry a bracketed prefix before the text, so the entry is found
                // by its ending.
                history.ItemLinks.Single(l => l.Item.Caption.EndsWith("]zzz")).Item.PerformClick();
                Assert.Equal("zzz", Field<MemoEdit>(find, "memoEditFindText").Text);

                // Ctrl+Enter in the box puts in one line break: a search for two lines.
                Field<MemoEdit>(find, "memoEditFindText").Text = "";
                // The MemoEdit hosts an inner TextBox, and typed keys must go to that box to act
                // as a user's typing.
                var box = All(Field<MemoEdit>(find, "memoEditFindText")).OfType<TextBox>().Single();
                Type(box, "One");
                Type(box, "\r", Keys.Control);
                Type(box, "two");
                Assert.Equal(new[] { "One", "two" }, box.Lines);
                Press(find, "Search");
                // "One\ntwo" matches only at 8: the break typed in the box matches the document's
                // line end, and case is ignored.
                Assert.Equal(8, edit.SelectedView.Selection.FirstOffset);
            });
        }

        /// <summary>Finds with the dialog's options from the caret or selection; returns where the hit starts.</summary>
        static int FindWith(I4EditComponent edit, string text, string type = "N", bool matchCase = false, bool word = false, bool up = false, bool inSelection = false)
        {
            // The options below are set on every call, so no choice left over from an earlier
            // search affects the result.
            var find = Open<XtraFormEditorFind>(edit, Keys.Control | Keys.F);
            Field<MemoEdit>(find, "memoEditFindText").Text = text;
            // The search-type value is used as "N" by default, "R" with a regular expression and
            // "W" with a wildcard pattern in the test below.
            Field<RadioGroup>(find, "radioGroupSearchType").EditValue = type;
            Field<CheckEdit>(find, "checkEditMatchCase").Checked = matchCase;
            Field<CheckEdit>(find, "checkEditMatchWholeWord").Checked = word;
            Field<RadioGroup>(find, "radioGroupDirection").EditValue = up;
            Field<CheckEdit>(find, "checkEditSearchInSelection").Checked = inSelection;
            Press(find, "Search");
            // The search text is the failure message, telling which of the calls did not reach a
            // match.
            Assert.True(find.IsDisposed, text);
            return edit.SelectedView.Selection.FirstOffset;
        }

        [Fact]
        public void FindOptionsCaseWordTypeDirectionAndSelection()
        {
            RunAndClose(() =>
            {
                // Offsets in "One one ones\nt1o two": "One" 0, "one" 4, "ones" 8, "t1o" 13, "two"
                // 17.
                Start(out var edit, "One one ones\nt1o two");
                edit.Caret.Offset = 0;
                // With case matched, "One" at 0 is passed over for "one" at 4.
                Assert.Equal(4, FindWith(edit, "one", matchCase: true));
                edit.Caret.Offset = 5;
                // From 5, inside "one", the next match forward is the "one" inside "ones" at 8.
                Assert.Equal(8, FindWith(edit, "one"));
                edit.Caret.Offset = 5;
                // With whole words only, "ones" no longer counts, so the search wraps past the end
                // back to "One" at 0.
                Assert.Equal(0, FindWith(edit, "one", word: true));
                // The search starts after the current selection: t\d matches "t1o" at 13.
                Assert.Equal(13, FindWith(edit, @"t\do", "R"));
                // The selection now ends at 16, so "t?o" passes "t1o" and matches "two" at 17.
                Assert.Equal(17, FindWith(edit, "t?o", "W"));
                edit.Caret.Offset = 12;
                // Searching up from 12 finds the nearest earlier match, the one at 8.
                Assert.Equal(8, FindWith(edit, "one", up: true));
                edit.SelectedView.Selection.SelectRange(5, 20, ActiproSoftware.SyntaxEditor.SelectionModes.Normal);
                // Only the range 5..20 is searched, so the first "o" in it is at 8, not the one at
                // 4.
                Assert.Equal(8, FindWith(edit, "o", inSelection: true));
            });
        }

        [Fact]
        public void FindNextAndPreviousOnTheSelectionOrTheLastTextReportTheWrap()
        {
            RunAndClose(() =>
            {
                // Matches of "one" in "one two one\none" are at 0, 8 and 12.
                var main = Start(out var edit, "one two one\none");
                edit.SelectedView.Selection.SelectRange(0, 3, ActiproSoftware.SyntaxEditor.SelectionModes.Normal);
                // With no text typed anywhere, F3 searches for the selected text from the end of
                // the selection.
                Key(edit, Keys.F3);
                Assert.Equal(8, edit.SelectedView.Selection.FirstOffset);
                Key(edit, Keys.F3);
                Assert.Equal(12, edit.SelectedView.Selection.FirstOffset);
                Key(edit, Keys.F3);
                // The third F3 passes the last match and wraps back to 0; the status then shows
                // Find_result with 1.
                Assert.Equal(0, edit.SelectedView.Selection.FirstOffset);
                Assert.Equal(string.Format(StringLib.Find_result, 1), Status(main));
                Key(edit, Keys.F3);
                Assert.Equal(8, edit.SelectedView.Selection.FirstOffset);
                // The next hit, at 8, shows Find_End_Of_Point in the status instead.
                Assert.Equal(StringLib.Find_End_Of_Point, Status(main));
                // Ctrl+F3 searches backwards from 8 and returns to 0.
                Key(edit, Keys.Control | Keys.F3);
                Assert.Equal(0, edit.SelectedView.Selection.FirstOffset);
                Assert.Equal(string.Format(StringLib.Find_result, 1), Status(main));
                // With only a caret and no selection, F3 reuses the last search text "one" and
                // finds 8 from offset 5.
                edit.Caret.Offset = 5;
                Key(edit, Keys.F3);
                Assert.Equal(8, edit.SelectedView.Selection.FirstOffset);
            });
        }

        [Fact]
        public void BookmarkAllMarksEveryMatchAndApplyToAllFilesCarriesTheFindOn()
        {
            RunAndClose(() =>
            {
                var main = Start(out var edit, "one two\nthree\ntwo");
                edit.Caret.Offset = 0;
                var find = Open<XtraFormEditorFind>(edit, Keys.Control | Keys.F);
                Field<MemoEdit>(find, "memoEditFindText").Text = "two";
                Field<CheckEdit>(find, "checkEditAppAllOpenFiles").Checked = true;
                try
                {
                    Press(find, "Bookmark");
                    Assert.True(find.IsDisposed);
                    // Both matches go into the first span indicator layer.
                    Assert.Equal(2, edit.Document.SpanIndicatorLayers[0].Count);
                    Key(edit, Keys.F2);
                    Assert.Equal(2, edit.Caret.DocumentPosition.Line);
                    Key(edit, Keys.F3);
                    Click(main, "barButtonItemNewFile");
                    var second = ((XtraFormI4Editor)main.ActiveMdiChild).I4Edit;
                    // A new document with "a two" gets its F3 search from the options saved with
                    // all-open-files applied.
                    second.SelectedView.TypeText("a two");
                    second.Caret.Offset = 0;
                    Key(second, Keys.F3);
                    Assert.Equal("two", second.SelectedView.SelectedText);
                }
                finally { I4EditFindReplaceOptions.ApplyFindOptionAllFiles = false; }
            });
        }

        [Fact]
        public void ReplaceAsksAtEachMatchReplacesAllPreservesCaseAndRefusesReadOnly()
        {
            RunAndClose(() =>
            {
                // "cat" occurs as "cat" at 0, "Cat" at 4, "CAT" at 8 and "cat" at 12.
                var main = Start(out var edit, "cat Cat CAT\ncat");
                edit.Caret.Offset = 0;
                var replace = Open<XtraFormEditorReplace>(edit, Keys.Control | Keys.R);
                var what = Field<MemoEdit>(replace, "memoEditFindText");
                // The inner text box must fill the memo's client area, not a part of it.
                Assert.Equal(what.ClientSize, what.Controls.OfType<TextBox>().Single().Size);
                what.Text = "cat";
                Field<MemoEdit>(replace, "memoEditReplaceText").Text = "dog";
                Field<CheckEdit>(replace, "checkEditPreserveCase").Checked = true;
                var seen = new System.Collections.Generic.List<string>();
                // The confirmation box appears at each match: Replace changes the match at 0, Find
                // Next skips "Cat" to "CAT", Replace turns it into "DOG" and moves on to the last
                // "cat", and Cancel stops there.
                OnDialog(ask =>
                {
                    Press(ask, "Replace");
                    Press(ask, "Find Next");
                    seen.Add(edit.SelectedView.SelectedText);
                    Press(ask, "Replace");
                    seen.Add(edit.SelectedView.SelectedText);
                    Press(ask, "Cancel");
                });
                Press(replace, "Start");
                Assert.True(replace.IsDisposed);
                Assert.Equal(new[] { "CAT", "cat" }, seen);
                // Preserve case wrote "DOG" for "CAT"; the skipped "Cat" and the cancelled "cat"
                // are unchanged.
                Assert.Equal("dog Cat DOG\ncat", edit.Document.Text);

                replace = Open<XtraFormEditorReplace>(edit, Keys.Control | Keys.R);
                Field<MemoEdit>(replace, "memoEditFindText").Text = "cat";
                Field<MemoEdit>(replace, "memoEditReplaceText").Text = "Bird";
                Press(replace, "Replace all");
                Assert.True(replace.IsDisposed);
                // Preserve case is not set in this dialog, yet "Cat" becomes "Bird" and "cat"
                // becomes "bird", so the option kept its state from the first dialog.
                Assert.Equal("dog Bird DOG\nbird", edit.Document.Text);
                // Two replacements are counted, and the status shows that number.
                Assert.Equal(string.Format(StringLib.Replace_Result, 2), Status(main));
                Assert.Contains("2", Status(main));

                edit.ReadOnly = true;
                Key(edit, Keys.Control | Keys.R);
                // In a read-only document Ctrl+R opens no visible replace dialog.
                Assert.DoesNotContain(Application.OpenForms.OfType<XtraFormEditorReplace>(), f => f.Visible);
            });
        }

        [Fact]
        public void IncrementalSearchForwardAndBackward()
        {
            RunAndClose(() =>
            {
                // "abc abd abc": "abc" at 0 and 8, "abd" at 4.
                Start(out var edit, "abc abd abc");
                edit.Caret.Offset = 0;
                Key(edit, Keys.Control | Keys.I);
                // Each typed character extends the search text and selects the first match from
                // where the search began.
                Type(edit, "ab");
                Assert.Equal(0, edit.SelectedView.Selection.FirstOffset);
                Type(edit, "d");
                // "abd" no longer matches at 0, so the selection jumps to 4.
                Assert.Equal(4, edit.SelectedView.Selection.FirstOffset);
                Assert.Equal("abd", edit.SelectedView.SelectedText);
                Type(edit, "\b");
                // Backspace shortens the search text and the selection with it.
                Assert.Equal("ab", edit.SelectedView.SelectedText);
                // Escape ends the first search before the backward one starts.
                Type(edit, "\x1b");
                edit.Caret.Offset = 11;
                Key(edit, Keys.Control | Keys.Shift | Keys.I);
                Type(edit, "abc");
                // The backward search from the end finds the last "abc", at 8.
                Assert.Equal(8, edit.SelectedView.Selection.FirstOffset);
                Key(edit, Keys.Control | Keys.Shift | Keys.I);
                Assert.Equal(0, edit.SelectedView.Selection.FirstOffset);
                Type(edit, "\x1bx");
                // Escape leaves the match selected, so the typed "x" replaces that "abc".
                Assert.Equal("x abd abc", edit.Document.Text);
            });
        }

        [Fact]
        public void GoToLineTakesTheTypedNumberOnEnter()
        {
            RunAndClose(() =>
            {
                Start(out var edit, "a\nb\nc\nd");
                edit.Caret.Offset = 2;
                // The box opens with the caret's line selected: the typed number replaces it. Shift+Tab leaves the box, Tab comes back.
                var left = false;
                OnDialog(dialog =>
                {
                    // The handler is registered before Ctrl+G because the dialog is modal and Key
                    // does not return until it closes.
                    var box = All(dialog).OfType<TextBox>().Single();
                    // Shift+Tab as Mono's dialog key does it (it reads the real Shift key, which a test cannot press).
                    dialog.SelectNextControl(dialog.ActiveControl, false, true, true, true);
                    left = !box.ContainsFocus;
                    dialog.SelectNextControl(dialog.ActiveControl, true, true, true, true);
                    Type(box, "3\r");
                });
                Key(edit, Keys.Control | Keys.G);
                // The dialog's "3" counts from 1, so the caret lands on line index 2.
                Assert.Equal(2, edit.Caret.DocumentPosition.Line);
                Assert.True(left);
            });
        }

        [Fact]
        public void BookmarksToggleNextPreviousAndClear()
        {
            RunAndClose(() =>
            {
                Start(out var edit, "a\nb\nc\nd");
                // Presses the keys and returns the caret's line afterwards.
                System.Func<Keys, int> line = keys => { Key(edit, keys); return edit.Caret.DocumentPosition.Line; };
                edit.Caret.Offset = 2;
                Key(edit, Keys.Control | Keys.F2);
                edit.Caret.Offset = 6;
                Key(edit, Keys.Control | Keys.F2);
                edit.Caret.Offset = 0;
                Assert.Equal(1, line(Keys.F2));
                Assert.Equal(3, line(Keys.F2));
                // F2 wraps from the last bookmark to the first.
                Assert.Equal(1, line(Keys.F2));
                Assert.Equal(3, line(Keys.Alt | Keys.F2));
                Key(edit, Keys.Control | Keys.F2);
                Assert.Equal(1, line(Keys.F2));
                Assert.Equal(1, line(Keys.F2));
                Key(edit, Keys.Shift | Keys.F2);
                edit.Caret.Offset = 0;
                Assert.Equal(0, line(Keys.F2));
            });
        }

        /// <summary>The word-highlighting layers, once the pause after a selection has made the expected number.</summary>
        static ActiproSoftware.SyntaxEditor.SpanIndicatorLayer[] Highlights(I4EditComponent edit, int expected)
        {
            // Pumps until the count matches, at most 100 times, so a highlight that never comes
            // makes the caller's assertion fail rather than hang; the extra pumps let any further
            // queued work finish before the layers are read.
            for (int i = 0; i < 100 && Layers(edit).Length != expected; i++) Pump();
            Pump(30);
            return Layers(edit);
        }
        /// <summary>
        /// Only layers whose key starts with "CustomHighLighting" belong to word highlighting; the
        /// editor keeps other span indicator layers too.
        /// </summary>
        static ActiproSoftware.SyntaxEditor.SpanIndicatorLayer[] Layers(I4EditComponent edit) =>
            Enumerable.Range(0, edit.Document.SpanIndicatorLayers.Count).Select(i => edit.Document.SpanIndicatorLayers[i])
                .Where(l => l.Key.StartsWith("CustomHighLighting")).ToArray();

        [Fact]
        public void WordHighlightingBoxesTheSelectedWordTheSetupWindowRestylesListsAndDeletesAndEscClears()
        {
            RunAndClose(() =>
            {
                // "foo" occurs at 0, 8 and 12; "bar" at 4 and 16; "baz" at 20.
                Start(out var edit, "foo bar foo\nfoo bar baz");
                edit.SelectedView.Selection.SelectRange(0, 3, ActiproSoftware.SyntaxEditor.SelectionModes.Normal);
                // Sleeping without pumping keeps the UI thread busy for the whole pause.
                System.Threading.Thread.Sleep(2000);
                Assert.Empty(Layers(edit)); // the highlight waits for the busy UI thread
                // Once messages are pumped, one layer marks all three "foo"s.
                var foo = Highlights(edit, 1)[0];
                Assert.Equal(3, foo.Count);
                var style = ((ActiproSoftware.SyntaxEditor.HighlightingStyleSpanIndicator)foo[0]).HighlightingStyle;
                // A new highlight is drawn as a solid box.
                Assert.Equal(ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Solid, style.BorderStyle);
                Key(edit, Keys.Control | Keys.H);
                var setup = Application.OpenForms.OfType<SyneTro.Highlighting.FormHighlightingStyleSetup>().Last(f => f.Visible);
                Assert.Equal(3, Field<ListBoxControl>(setup, "imageListBoxControlResult").Items.Count);
                Field<CheckEdit>(setup, "checkEditStrikeOut").Checked = true;
                // Checking strike-out on the setup form changes the live style at once: the box
                // goes and a solid strike-out line takes its place.
                Assert.Equal(ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.None, style.BorderStyle);
                Assert.Equal(ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Solid, style.StrikeOutStyle);
                // Going back from one double strike-out to another shows its own colour; deleting the
                // first of three highlights shows the next one, bar (2 results), not baz.
                Field<CheckEdit>(setup, "checkEditDoubleStrikeOut").Checked = true;
                edit.SelectedView.Selection.SelectRange(4, 7, ActiproSoftware.SyntaxEditor.SelectionModes.Normal);
                // Selecting "bar" and then "baz" adds the second and third highlights while the
                // setup form stays open.
                Highlights(edit, 2);
                Field<CheckEdit>(setup, "checkEditDoubleStrikeOut").Checked = true;
                edit.SelectedView.Selection.SelectRange(20, 23, ActiproSoftware.SyntaxEditor.SelectionModes.Normal);
                Highlights(edit, 3);
                var combo = Field<ImageComboBoxEdit>(setup, "imageComboBoxEditHighlightText");
                // Moving to another highlight and back must show the first one's own strike-out
                // colour in the colour box.
                combo.SelectedIndex = 1;
                combo.SelectedIndex = 0;
                Assert.Equal(style.StrikeOutColor, Field<ColorEdit>(setup, "colorEditColor").Color);
                // The delete button lives inside the highlight combo.
                var delete = All(combo).OfType<Button>().Single();
                delete.PerformClick();
                // Deleting "foo" shows the next highlight, "bar", with its two results.
                Assert.Equal(2, Field<ListBoxControl>(setup, "imageListBoxControlResult").Items.Count);
                delete.PerformClick();
                delete.PerformClick();
                // Three deletes remove every highlight layer.
                Assert.Empty(Layers(edit));

                // Each pass builds highlights for "foo" and "bar", then tests one key: Escape is
                // expected to leave only "foo", Shift+Escape none.
                foreach (var keys in new[] { Keys.Escape, Keys.Shift | Keys.Escape })
                {
                    edit.Caret.Offset = 0;
                    edit.SelectedView.Selection.SelectRange(0, 3, ActiproSoftware.SyntaxEditor.SelectionModes.Normal);
                    foo = Highlights(edit, 1)[0];
                    edit.SelectedView.Selection.SelectRange(4, 7, ActiproSoftware.SyntaxEditor.SelectionModes.Normal);
                    Highlights(edit, 2);
                    edit.Caret.Offset = 0;
                    Key(edit, keys);
                    Assert.Equal(keys == Keys.Escape ? new[] { foo } : new ActiproSoftware.SyntaxEditor.SpanIndicatorLayer[0], Layers(edit));
                    // Shift+Escape clears what Escape left so the next pass starts with no layers.
                    Key(edit, Keys.Shift | Keys.Escape);
                }
            });
        }
    }
}
