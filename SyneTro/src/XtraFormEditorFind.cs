/*
 * Offers a find dialog for a syntax editor. It seeds the search box from the editor's selection or
 * the token at the caret, and lets the user choose case, whole-word, direction, selection, search
 * type and all-files options. Search, Bookmark and Count each check for input and copy the
 * controls into the caller's options object, which is changed in place. Each then adds the text to
 * a find history and hands the search to the delegate given at construction, passing mark and
 * count flags. The history is loaded when the form is built, offered in a popup menu, and saved
 * whenever the form closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.WinUICore;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using SyneTro.Setup;

namespace SyneTro
{
    public partial class XtraFormEditorFind : XtraForm
    {
        /// <summary>
        /// The dialog reads only Count and PastSearchStartOffset from the returned set, and does
        /// nothing further when the handler returns null.
        /// </summary>
        public delegate FindReplaceResultSet FindTextHandler(bool mark, bool count);
        /// <summary>
        /// Set from the constructor argument and invoked directly by OnFindText, so it must be
        /// assigned before any search button is pressed.
        /// </summary>
        public event FindTextHandler FindText;

        /// <summary>
        /// Read only while filling the controls, for its selection, caret and tokens; the search
        /// itself runs through FindText.
        /// </summary>
        SyntaxEditor Editor = null;
        /// <summary>
        /// Owned by the caller and written in place, so choices made here persist into the caller's
        /// later searches, including a SearchType change made before a cancel.
        /// </summary>
        I4EditFindReplaceOptions FindOptions;
        FindHistoryCollection FindHistories;
        /// <summary>
        /// Set when the selected text contains whitespace or control characters, so Load moves
        /// focus to the Search button.
        /// </summary>
        bool first_find_focus = false;


        /// <summary>
        /// InitializeComponent must run first, because UpdateUIFromFindReplaceOptions at the end
        /// fills the controls it creates.
        /// </summary>
        public XtraFormEditorFind(SyntaxEditor editor, I4EditFindReplaceOptions findOptions, FindTextHandler _FindText)
        {
            InitializeComponent();

            Editor = editor;
            FindText = _FindText;
            FindOptions = findOptions;
            // Uses the editor's font so copied code lines up in the search box as it does in the
            // editor.
            memoEditFindText.Font = editor.Font;

            // The as cast yields null when nothing usable is stored, and an empty collection then
            // stands in so Add and Count always have an object.
            FindHistories = ClassFile.OpenClass("FindHistory") as FindHistoryCollection;
            if (FindHistories == null)
                FindHistories = new FindHistoryCollection();


            UpdateUIFromFindReplaceOptions();
        }
        /// <summary>
        /// Only drops the two references; history is saved in FormClosing, not here.
        /// </summary>
        ~XtraFormEditorFind()
        {
            FindOptions = null;
            Editor = null;
        }

        /// <summary>
        /// Lets the owner refresh a reused dialog from the editor's current selection and caret.
        /// </summary>
        public void ReSetSearchText()
        {
            UpdateUIFromFindReplaceOptions();
        }

        private void XtraFormEditorFind_Load(object sender, System.EventArgs e)
        {
            // Otherwise focus follows the tab order, where the search box comes first.
            if (first_find_focus)
                simpleButtonSearch.Focus();
        }

        void menuItem_Click(object sender, EventArgs e)
        {
            // Replaces the search box's selection with the item's Tag text, or inserts it at the
            // caret when nothing is selected.
            this.memoEditFindText.SelectedText = ((OwnerDrawMenuItem)sender).Tag.ToString();
        }
        /// <summary>
        /// Returns false without touching the options when the box is empty. SearchType is not
        /// copied here because the radio group handler already writes it.
        /// </summary>
        bool UpdateFindReplaceOptionsFromUI()
        {

            // Removes an earlier error mark so a corrected entry does not keep showing it.
            dxErrorProvider.ClearErrors();
            if (memoEditFindText.Text == string.Empty)
            {
                dxErrorProvider.SetError(memoEditFindText, StringLib.Req_input);
                memoEditFindText.Focus();
                return false;
            }
            this.FindOptions.FindText = memoEditFindText.Text;
            this.FindOptions.MatchCase = checkEditMatchCase.Checked;
            this.FindOptions.MatchWholeWord = checkEditMatchWholeWord.Checked;
            this.FindOptions.SearchHiddenText = true;
            this.FindOptions.SearchInSelection = checkEditSearchInSelection.Checked;
            // The direction items carry bool values: true for Up, false for Down.
            this.FindOptions.SearchUp = (bool)radioGroupDirection.EditValue;
            // This is a static setting, so it applies beyond this one options instance.
            I4EditFindReplaceOptions.ApplyFindOptionAllFiles = checkEditAppAllOpenFiles.Checked;
            return true;
        }

        /// <summary>
        /// With no selection, the text comes from the caret's token; with a selection, it is copied
        /// as is. The remaining controls are then set from the options object.
        /// </summary>
        void UpdateUIFromFindReplaceOptions()
        {
            if (Editor.SelectedView.SelectedText.Length == 0)
            {
                IToken token = Editor.Document.Tokens.GetTokenAtOffset(Editor.Caret.Offset);

                // A single token spanning the whole document would copy the entire document into
                // the box, so the word at the caret is used instead.
                if (token.StartOffset == 0 && token.EndOffset == Editor.Document.Length)
                {
                    memoEditFindText.Text = Editor.SelectedView.GetCurrentWordText();
                }
                else
                {
                    // When the caret sits just after a word, the token at the caret is often the
                    // line end, a comment end or whitespace. Stepping back one character picks up
                    // the token the user was just typing in. At offset zero there is nothing to
                    // step back to.
                    if (Editor.Caret.Offset > 0 && ((token.IsDocumentEnd || token.Key == "LineTerminatorToken" || token.Key == "CommentStringEndToken") 
                        || token.Key == "WhitespaceToken"))
                    {
                        token = this.Editor.Document.Tokens.GetTokenAtOffset(Editor.Caret.Offset - 1);
                    }
                    // Line ends and the document end are never copied, and the box then keeps
                    // whatever text it already held.
                    if (token.Key != "LineTerminatorToken" && !token.IsDocumentEnd)
                        memoEditFindText.Text = Editor.Document.GetTokenText(token);
                }

                // Without a selection the option has no meaning, so it is disabled and cleared,
                // which also makes the next options update write false.
                checkEditSearchInSelection.Enabled = false;
                checkEditSearchInSelection.Checked = false;
            }
            else
            {
                char[] breaks = new char[] { '\a', '\r', '\n', '\v', '\f', '\t', ' ' };
                // For example, a two-line selection contains '\r' or '\n' and switches the dialog
                // to regular expression mode.
                if (Editor.SelectedView.SelectedText.IndexOfAny(breaks) >= 0)
                {
                    radioGroupSearchType.EditValue = "R";
                    // Writing SearchType as well keeps the switch below from resetting the radio
                    // group to the old type.
                    this.FindOptions.SearchType = FindReplaceSearchType.RegularExpression;
                    first_find_focus = true;

                }
                memoEditFindText.Text = Editor.SelectedView.SelectedText;
                checkEditSearchInSelection.Enabled = true;
                // Restores the user's last choice whenever a selection exists.
                checkEditSearchInSelection.Checked = this.FindOptions.SearchInSelection;
            }

            checkEditMatchCase.Checked = this.FindOptions.MatchCase;
            checkEditMatchWholeWord.Checked = this.FindOptions.MatchWholeWord;


            radioGroupDirection.EditValue = this.FindOptions.SearchUp;
            checkEditAppAllOpenFiles.Checked = I4EditFindReplaceOptions.ApplyFindOptionAllFiles;
            // Maps the enum to the radio item values; an unknown type falls back to Normal.
            switch (this.FindOptions.SearchType)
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

        /// <summary>
        /// Closes only when a match was found and the search has not wrapped past its start. For
        /// example, Count 3 with PastSearchStartOffset true leaves the dialog open for another
        /// press.
        /// </summary>
        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            if (!UpdateFindReplaceOptionsFromUI())
                return;

            FindReplaceResultSet results = OnFindText(false, false);
            if (results != null)
            {
                if (!results.PastSearchStartOffset && results.Count > 0)
                    Close();
            }
        }

        private void simpleButtonMark_Click(object sender, EventArgs e)
        {
            if (!UpdateFindReplaceOptionsFromUI())
                return;

            // Same as Search but passes mark as true, with the same closing rule.
            FindReplaceResultSet results = OnFindText(true,false);
            if (results != null)
            {
                if (!results.PastSearchStartOffset && results.Count>0)
                    Close();
            }           
        }

        /// <summary>
        /// Never closes the dialog. It reports the count, or a not-found message naming the search
        /// text; a null result shows nothing.
        /// </summary>
        private void simpleButtonCount_Click(object sender, EventArgs e)
        {
            if (!UpdateFindReplaceOptionsFromUI())
                return;

            FindReplaceResultSet results = OnFindText(false, true);
            if (results != null)
            {
                if (results.Count == 0)
                    XtraMessageBox.Show(this,string.Format(
                        StringLib.Error_Not_Found_String,FindOptions.FindText),this.Text,
                        MessageBoxButtons.OK,MessageBoxIcon.Information);
                else
                    XtraMessageBox.Show(this, string.Format(
                        StringLib.Find_result, results.Count), this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);                
            }   
        }

        /// <summary>
        /// A failure while recording history is swallowed, so it cannot stop the search that
        /// follows.
        /// </summary>
        FindReplaceResultSet OnFindText(bool mark,bool count)
        {
            // Save FindHistories

            try
            {
                FindHistories.Add(FindOptions.FindText); 
            }
            catch (Exception )
            {
                //ignore
            }
 
            return FindText.Invoke(mark, count);
        }

        private void memoEditFindText_EditValueChanging(object sender, EventArgs e)
        {
            // Clears the empty-input error as soon as the user starts typing.
            dxErrorProvider.ClearErrors();
        }

        /// <summary>
        /// Writes the chosen search type into the options immediately and shows matching help text;
        /// Normal and unknown values clear the help.
        /// </summary>
        private void radioGroupSearchType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (radioGroupSearchType.EditValue as string)
            {
                case "N":
                    this.FindOptions.SearchType = FindReplaceSearchType.Normal;
                    memoEditHelp.Text = string.Empty;
                    break;
                case "R":
                    this.FindOptions.SearchType = FindReplaceSearchType.RegularExpression;
                    memoEditHelp.Text = " \\a Matches a bell (alarm) \\u0007.\r\n" +
                                        " \\t Matches a tab \\u0009.\r\n"+
                                        " \\r Matches a carriage return \\u000D.\r\n"+
                                        " \\v Matches a vertical tab \\u000B.\r\n"+
                                        " \\f Matches a form feed \\u000C.\r\n"+
                                        " \\n Matches a new line \\u000A.\r\n"+
                                        " \\e Matches an escape \\u001B.\r\n"+
                                        " \\040 Matches an ASCII character as octal (exactly three digits). The character \\040 represents a space.\r\n"+
                                        " \\x20 Matches an ASCII character using hexadecimal representation (exactly two digits).\r\n"+
                                        " \\u0020 Matches a Unicode character using hexadecimal representation (exactly four digits).\r\n"+
                                        " \\ When followed by a character that is not recognized as an escaped character, matches that character. For example, \\* is the same as \\x2A.";
                    break;
                case "W":
                    this.FindOptions.SearchType = FindReplaceSearchType.Wildcard;
                    memoEditHelp.Text = " * Specifies zero or more of any character, except the line feed character.\r\n" +
                                        " ? Specifies any single character, except the line feed character.\r\n"+
                                        " # Specifies any single digit.\r\n"+
                                        " [aeiou] Matches any one character in the set.\r\n"+
                                        " [!aeiou] Matches any one character not in the set.";
                    break;
                default:
                    this.FindOptions.SearchType = FindReplaceSearchType.Normal;
                    memoEditHelp.Text = string.Empty;
                    break;
            }
        }

        private void memoEditFindText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Plain Enter goes to the form's AcceptButton, Search, so Ctrl+Enter alone is used to
            // insert a line break into the search text.
            if (e.Control && !e.Alt && !e.Shift && e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                memoEditFindText.Properties.AcceptsReturn = true;
                
                // Deferred so the Return key is sent after the current key event finishes and
                // while AcceptsReturn is on.
                BeginInvoke(new MethodInvoker(
                    delegate
                    {
                        KeyEventArgs args = new KeyEventArgs(Keys.Return);
                        memoEditFindText.SendKey(args);
                    }
                    ));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs once the inserted line break changes the text, turning Enter back into the Search
        /// shortcut.
        /// </summary>
        private void memoEditFindText_EditValueChanged(object sender, System.EventArgs e)
        {
            if (memoEditFindText.Properties.AcceptsReturn)
            {
                memoEditFindText.Properties.AcceptsReturn = false; // 다시 return 최소화
            }
        }

        private void simpleButtonFindHistory_Click(object sender, EventArgs e)
        {
            // With no history there is nothing to show, so no menu pops up.
            if (FindHistories == null || FindHistories.Count == 0)
                return;
            
            // Items are rebuilt from the current history each time, so earlier entries are not
            // duplicated; the earlier items leave the bar manager.
            foreach (BarItemLink link in popupMenuFindHistory.ItemLinks) this.barManager.Items.Remove(link.Item);
            popupMenuFindHistory.ItemLinks.Clear();
            
            for (int i = 0; i < FindHistories.Count; i++)
            {
                // The caption comes from the entry's ToString, and the Tag keeps the entry itself
                // for the click handler.
                BarButtonItem item = new BarButtonItem(this.barManager, FindHistories[i].ToString());
                item.Tag = FindHistories[i];
                item.ItemClick += new ItemClickEventHandler(barButtonItemFindHistory_ItemClick);
                popupMenuFindHistory.ItemLinks.Add(item);
            }
            popupMenuFindHistory.ShowPopup(MousePosition);
        }

        void barButtonItemFindHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            FindHistory history = e.Item.Tag as FindHistory;
            // Replaces the whole search text with the stored string instead of inserting it at the
            // caret.
            memoEditFindText.Text = history.FindString;
        }

        private void XtraFormEditorFind_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether by Cancel or after a successful search, so each
            // recorded entry is saved.
            ClassFile.SaveClass("FindHistory", FindHistories);
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }


    
}
