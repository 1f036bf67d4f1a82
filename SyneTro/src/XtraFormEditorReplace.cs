/*
 * Collects find-and-replace settings for a syntax editor, writes them into a shared options
 * object, and calls two delegates supplied by the owner to run the actual search and replacement.
 * At construction the fields are filled from the editor's selection or the token at the caret and
 * from the options, and the find and replace histories are loaded from storage; every close saves
 * both histories back. A run started by a button first copies the UI into the options through
 * UpdateFindReplaceOptionsFromUI, which refuses an empty find text, then records history and
 * invokes a delegate. Start hides this form and passes the same find and replace callbacks to a
 * question dialog, while Replace all works in one call. Ctrl+Enter in either text box inserts a
 * line break, which the boxes otherwise refuse.
 */
namespace SyneTro
{
    using ActiproSoftware.SyntaxEditor;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using SyneTro.Setup;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class XtraFormEditorReplace : XtraForm
    {
        /// <summary>
        /// Set when a selection containing whitespace or control characters switches the search to
        /// regular expression; Load then moves focus to the replace box.
        /// </summary>
        private bool first_find_focus = false;

        /// <summary>
        /// Read only while filling the form: its selection, caret and token list decide the
        /// starting find text.
        /// </summary>
        private ActiproSoftware.SyntaxEditor.SyntaxEditor Editor;
        /// <summary>
        /// Supplied by the caller. Its last values fill the form, and the form's values are written
        /// back into it before each run.
        /// </summary>
        private I4EditFindReplaceOptions FindOptions;

        /// <summary>
        /// The constructor assigns these with "=", so each holds exactly the owner's delegate and
        /// not an added subscriber.
        /// </summary>
        public event FindTextHandler FindText;
        public event ReplaceTextHandler ReplaceText;
        /// <summary>
        /// Loaded by name through ClassFile; the "as" cast means missing or wrong-typed stored data
        /// gives a fresh empty collection.
        /// </summary>
        private FindHistoryCollection FindHistories;
        private FindHistoryCollection ReplaceHistories;

        /// <summary>
        /// InitializeComponent must run first so the controls exist, and Editor and FindOptions
        /// must be set before UpdateUIFromFindReplaceOptions, which reads both. The text boxes take
        /// the editor's font so the text looks the same in both places.
        /// </summary>
        public XtraFormEditorReplace(ActiproSoftware.SyntaxEditor.SyntaxEditor editor, I4EditFindReplaceOptions findOptions, FindTextHandler _FindText, ReplaceTextHandler _ReplaceText)
        {
            this.InitializeComponent();
            this.Editor = editor;
            this.FindOptions = findOptions;
            this.FindText = _FindText;
            this.ReplaceText = _ReplaceText;

            memoEditFindText.Font = editor.Font;
            memoEditReplaceText.Font = editor.Font;

            this.FindHistories = ClassFile.OpenClass("FindHistory") as FindHistoryCollection;
            if (FindHistories == null) FindHistories = new FindHistoryCollection();

            this.ReplaceHistories = ClassFile.OpenClass("ReplaceHistory") as FindHistoryCollection;
            if (ReplaceHistories == null) ReplaceHistories = new FindHistoryCollection();
            this.UpdateUIFromFindReplaceOptions();

            // An empty find box gets focus; if the find text is already filled, the user goes
            // straight to the replacement.
            if (memoEditFindText.Text == string.Empty)
                this.memoEditFindText.Focus();
            else
                this.memoEditReplaceText.Focus();
        }

        ~XtraFormEditorReplace()
        {
            this.Editor = null;
            this.FindOptions = null;
        }

        private void XtraFormEditorReplace_Load(object sender, EventArgs e)
        {
            // Repeats the replace-box focus once the form is loading, for the regular-expression
            // prefill case.
            if (first_find_focus)
                this.memoEditReplaceText.Focus();
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            // Inserts the clicked menu item's Tag text at the find box's current selection,
            // replacing whatever is selected there.
            memoEditFindText.SelectedText = ((ActiproSoftware.WinUICore.OwnerDrawMenuItem)sender).Tag.ToString();
        }

        public void ReSetSearchText()
        {
            // Re-reads the editor's current selection or caret token and the options into the
            // fields.
            this.UpdateUIFromFindReplaceOptions();
        }

        #region private bool UpdateFindReplaceOptionsFromUI()
        /// <summary>
        /// Returns false and flags the find box when it is empty, leaving FindOptions untouched.
        /// Otherwise it copies each control into FindOptions. SearchType is not copied here,
        /// because the search-type radio group writes it as soon as it changes.
        /// </summary>
        private bool UpdateFindReplaceOptionsFromUI()
        {
            dxErrorProvider.ClearErrors();
            
            if (memoEditFindText.Text == string.Empty)
            {
                dxErrorProvider.SetError(memoEditFindText, StringLib.Req_input);
                memoEditFindText.Focus();
                return false;
            }

            FindOptions.FindText = memoEditFindText.Text;
            FindOptions.ReplaceText = memoEditReplaceText.Text;
            FindOptions.MatchCase = checkEditMatchCase.Checked;
            FindOptions.MatchWholeWord = checkEditMatchWholeWord.Checked;
            // Always true, whatever the UI shows; the form has no control for it.
            FindOptions.SearchHiddenText = true;
            FindOptions.SearchInSelection = checkEditSearchInSelection.Checked;
            // The direction items carry bool values (true for Up, false for Down), and the
            // designer starts EditValue at false, so the cast reads a bool.
            FindOptions.SearchUp = (bool)radioGroupDirection.EditValue;
            FindOptions.PreserveCase = checkEditPreserveCase.Checked;

            return true;
        }
        #endregion

        #region private void UpdateUIFromFindReplaceOptions()
        private void UpdateUIFromFindReplaceOptions()
        {
            // With no selection the find text comes from the token at the caret. A single token
            // that covers the whole document falls back to the current word.
            if (Editor.SelectedView.SelectedText.Length == 0)
            {
                IToken token = Editor.Document.Tokens.GetTokenAtOffset(Editor.Caret.Offset);
                if ((token.StartOffset == 0) && (token.EndOffset == Editor.Document.Length))
                {
                    memoEditFindText.Text = Editor.SelectedView.GetCurrentWordText();
                }
                else
                {
                    // When the caret sits on a document end, line end, comment end or whitespace,
                    // the token just before the caret is used. A caret at the end of an identifier
                    // then picks up the identifier, not the gap after it. A caret at offset zero
                    // has no token before it.
                    if (Editor.Caret.Offset > 0 && (token.IsDocumentEnd || (token.Key == "LineTerminatorToken") || (token.Key == "CommentStringEndToken") || (token.Key == "WhitespaceToken")))
                    {
                        token = Editor.Document.Tokens.GetTokenAtOffset(Editor.Caret.Offset - 1);
                    }
                    // A line terminator's text would put a bare line break in the find box, so the
                    // box keeps its previous text instead.
                    if (token.Key != "LineTerminatorToken")
                        memoEditFindText.Text = Editor.Document.GetTokenText(token);
                }

                // With no selection, searching in the selection is meaningless, so the option is
                // turned off and cannot be ticked.
                checkEditSearchInSelection.Checked = checkEditSearchInSelection.Enabled = false;
            }
            else
            {
                // The selection is taken whole. If it contains any of these characters, for
                // example "foo bar" with its space, the search type becomes regular expression;
                // "foobar" keeps the stored type.
                char[] breaks = { '\a', '\r', '\n', '\v', '\f', '\t', ' ' };
                if (Editor.SelectedView.SelectedText.IndexOfAny(breaks) >= 0)
                {
                    radioGroupSearchType.EditValue = "R";
                    FindOptions.SearchType = FindReplaceSearchType.RegularExpression;
                    first_find_focus = true;
                }

                memoEditFindText.Text = Editor.SelectedView.SelectedText;
                checkEditSearchInSelection.Enabled = true;
                checkEditSearchInSelection.Checked = FindOptions.SearchInSelection;
            }
            // These come from the options, so the replacement text and flags carry over between
            // openings, while the find text follows the editor.
            memoEditReplaceText.Text = FindOptions.ReplaceText;
            checkEditMatchCase.Checked = FindOptions.MatchCase;
            checkEditMatchWholeWord.Checked = FindOptions.MatchWholeWord;
            radioGroupDirection.EditValue = FindOptions.SearchUp;
            checkEditPreserveCase.Checked = FindOptions.PreserveCase;

            // Any unknown type shows as Normal. Setting EditValue to a different item raises
            // SelectedIndexChanged, which also updates the help text.
            switch (FindOptions.SearchType)
            {
                case FindReplaceSearchType.Normal:
                    radioGroupSearchType.EditValue = "N";
                    break;

                case FindReplaceSearchType.RegularExpression:
                    radioGroupSearchType.EditValue = "R";
                    break;

                case FindReplaceSearchType.Wildcard:
                    radioGroupSearchType.EditValue = "W";
                    break;

                default:
                    radioGroupSearchType.EditValue = "N";
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Runs one find first. It proceeds when there are matches or when the search wrapped past
        /// its start offset. This form hides while the modal question dialog, owned by the editor,
        /// steps through replacements using the same callbacks, so history keeps being recorded;
        /// afterwards this form closes. With no result the form stays open.
        /// </summary>
        private void simpleButtonReplace_Click(object sender, EventArgs e)
        {
            if (!this.UpdateFindReplaceOptionsFromUI())
                return;

            FindReplaceResultSet results = this.OnFindText();
            if (results != null && (results.Count > 0 || results.PastSearchStartOffset))
            {
                this.Hide();
                using (XtraFormEditorReplaceQuestion frm = new XtraFormEditorReplaceQuestion(this.OnFindText, this.OnReplaceText))
                {
                    frm.ShowDialog(this.Editor);
                }
                this.Close();
            }
        }

        private void simpleButtonReplaceAll_Click(object sender, EventArgs e)
        {
            if (!this.UpdateFindReplaceOptionsFromUI())
                return;
            
            // Replace all closes the form only when it replaced something without wrapping past
            // the start offset. A null result, zero matches or a wrap leave it open.
            FindReplaceResultSet results = this.OnReplaceText(true);
            if (results != null)
            {
                if ((!results.PastSearchStartOffset) && (results.Count > 0))
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Records the find text in history before searching. Any exception from Add is swallowed,
        /// so a history problem does not stop the search.
        /// </summary>
        private FindReplaceResultSet OnFindText()
        {
            try
            {
                FindHistories.Add(FindOptions.FindText);
            }
            catch (Exception)
            {
            }

            return this.FindText();
        }

        /// <summary>
        /// The replacement text is always recorded. The find text is recorded only for ALL, because
        /// on the Start path OnFindText has already recorded it.
        /// </summary>
        private FindReplaceResultSet OnReplaceText(bool ALL)
        {
            try
            {
                if (ALL) FindHistories.Add(FindOptions.FindText);
                ReplaceHistories.Add(FindOptions.ReplaceText);
            }
            catch (Exception)
            {
            }

            return this.ReplaceText(ALL);
        }

        private void memoEditFindText_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Removes the empty-input error as soon as the user starts typing.
            dxErrorProvider.ClearErrors();
        }

        /// <summary>
        /// Swaps the two boxes; the options change only on the next run.
        /// </summary>
        private void simpleButtonChangeFindReplaceText_Click(object sender, EventArgs e)
        {
            String findText = memoEditFindText.Text;
            memoEditFindText.Text = memoEditReplaceText.Text;
            memoEditReplaceText.Text = findText;

        }

        #region private void radioGroupSearchType_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// Maps the radio codes to SearchType and shows a short syntax guide for regular expression
        /// and wildcard modes. This writes FindOptions immediately, so the choice persists even if
        /// the form is cancelled.
        /// </summary>
        private void radioGroupSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (radioGroupSearchType.EditValue as string)
            {
                case "N":
                    FindOptions.SearchType = FindReplaceSearchType.Normal;
                    memoEditHelp.Text = string.Empty;
                    break;

                case "R":
                    FindOptions.SearchType = FindReplaceSearchType.RegularExpression;
                    memoEditHelp.Text = @" \a Matches a bell (alarm) \u0007." + '\r' + '\n' +
                        @" \t Matches a tab \u0009." + '\r' + '\n' +
                        @" \r Matches a carriage return \u000D." + '\r' + '\n' +
                        @" \v Matches a vertical tab \u000B." + '\r' + '\n' +
                    @" \f Matches a form feed \u000C." + '\r' + '\n' +
                    @" \n Matches a new line \u000A." + '\r' + '\n' +
                    @" \e Matches an escape \u001B." + '\r' + '\n' +
                    @" \040 Matches an ASCII character as octal (exactly three digits). The character \040 represents a space." + '\r' + '\n' +
                    @" \x20 Matches an ASCII character using hexadecimal representation (exactly two digits)." + '\r' + '\n' +
                    @" \u0020 Matches a Unicode character using hexadecimal representation (exactly four digits)." + '\r' + '\n' +
                    @" \ When followed by a character that is not recognized as an escaped character, matches that character. For example, \* is the same as \x2A.";
                    break;

                case "W":
                    FindOptions.SearchType = FindReplaceSearchType.Wildcard;
                    memoEditHelp.Text = @" * Specifies zero or more of any character, except the line feed character." + '\r' + '\n' +
                        @" ? Specifies any single character, except the line feed character." + '\r' + '\n' +
                        @" # Specifies any single digit." + '\r' + '\n' +
                        @" [aeiou] Matches any one character in the set." + '\r' + '\n' +
                        @" [!aeiou] Matches any one character not in the set.";
                    break;

                default:
                    FindOptions.SearchType = FindReplaceSearchType.Normal;
                    memoEditHelp.Text = string.Empty;
                    break;
            }

        }
        #endregion

        private void memoEditFindText_EditValueChanged(object sender, EventArgs e)
        {
            // After a Ctrl+Enter line break changes the text, Return is refused again, so a plain
            // Enter goes back to triggering the Start button as AcceptButton.
            if (memoEditFindText.Properties.AcceptsReturn)
            {
                memoEditFindText.Properties.AcceptsReturn = false;
            }
        }

        private void memoEditFindText_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter allows Return for a moment and posts a plain Return key to the box after
            // this event finishes. The original key is marked handled so it does nothing else.
            // Typing "a", Ctrl+Enter, "b" gives a two-line find text.
            if (e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.Return)
            {
                memoEditFindText.Properties.AcceptsReturn = true;

                this.BeginInvoke(new MethodInvoker(() =>
                    {
                        KeyEventArgs newEvent = new KeyEventArgs(Keys.Return);
                        memoEditFindText.SendKey(newEvent);
                    }));

                e.Handled = true;
            }
        }

        private void memoEditReplaceText_EditValueChanged(object sender, EventArgs e)
        {
            if (memoEditReplaceText.Properties.AcceptsReturn)
            {
                memoEditReplaceText.Properties.AcceptsReturn = false;
            }
        }

        private void memoEditReplaceText_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Ctrl+Enter line-break handling as the find box, with the same reset in
            // memoEditReplaceText_EditValueChanged.
            if (e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.Return)
            {
                memoEditReplaceText.Properties.AcceptsReturn = true;

                this.BeginInvoke(new MethodInvoker(() =>
                {
                    KeyEventArgs newEvent = new KeyEventArgs(Keys.Return);
                    memoEditReplaceText.SendKey(newEvent);
                }));

                e.Handled = true;
            }
        }

        #region private void simpleButtonFindHistory_Click(object sender, EventArgs e)
        private void simpleButtonFindHistory_Click(object sender, EventArgs e)
        {

            // An empty history shows no popup.
            if (FindHistories == null || FindHistories.Count == 0) return;

            // The popup is rebuilt on every click, so it always mirrors the current history in its
            // stored order. The earlier items leave the bar manager.
            foreach (BarItemLink link in popupMenuFindHistory.ItemLinks) barManager.Items.Remove(link.Item);
            popupMenuFindHistory.ItemLinks.Clear();

            for (int i = 0; i < FindHistories.Count; i++)
            {
                // The caption comes from the entry's ToString, and the Tag keeps the entry itself
                // for the click handler.
                BarButtonItem item = new BarButtonItem(barManager, FindHistories[i].ToString());
                item.Tag = FindHistories[i];
                item.ItemClick += new ItemClickEventHandler(barButtonItemFindHistory_ItemClick);

                popupMenuFindHistory.ItemLinks.Add(item);
            }

            popupMenuFindHistory.ShowPopup(Control.MousePosition);

        }
        #endregion

        private void barButtonItemFindHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            var history = e.Item.Tag as FindHistory;
            // Replaces the whole find text with the chosen entry's FindString.
            memoEditFindText.Text = history.FindString;
        }

        private void simpleButtonReplaceHistory_Click(object sender, EventArgs e)
        {

            // Same popup rebuild as the find history, over the replacement history.
            if (ReplaceHistories == null || ReplaceHistories.Count == 0) return;

            foreach (BarItemLink link in popupMenuReplaceHistory.ItemLinks) barManager.Items.Remove(link.Item);
            popupMenuReplaceHistory.ItemLinks.Clear();

            for (int i = 0; i < ReplaceHistories.Count; i++)
            {
                BarButtonItem item = new BarButtonItem(barManager, ReplaceHistories[i].ToString());
                item.Tag = ReplaceHistories[i];
                item.ItemClick += new ItemClickEventHandler(barButtonItemReplaceHistory_ItemClick);

                popupMenuReplaceHistory.ItemLinks.Add(item);
            }

            popupMenuReplaceHistory.ShowPopup(Control.MousePosition);

        }

        private void barButtonItemReplaceHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            var history = e.Item.Tag as FindHistory;
            // Replacement entries are FindHistory objects too; their FindString fills the replace
            // box.
            memoEditReplaceText.Text = history.FindString;
        }

        /// <summary>
        /// Runs on every close, whether from Cancel, Start, Replace all or the window's close box,
        /// so history added during the session is kept.
        /// </summary>
        private void XtraFormEditorReplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClassFile.SaveClass("FindHistory", this.FindHistories);
            ClassFile.SaveClass("ReplaceHistory", this.ReplaceHistories);
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The owner's search callback; its result set drives the Start and Replace all decisions.
        /// </summary>
        public delegate FindReplaceResultSet FindTextHandler();

        /// <summary>
        /// ALL true replaces every match in one call, and false performs a single replacement.
        /// </summary>
        public delegate FindReplaceResultSet ReplaceTextHandler(bool ALL);
    }
}
