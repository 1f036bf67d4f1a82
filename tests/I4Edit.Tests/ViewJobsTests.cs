/*
 * Tests the editor's view settings and helpers through the main form: fonts and Ctrl+wheel zoom,
 * the whitespace, line-number and indentation-guide toggles, syntax languages, column guide lines,
 * clipboard history and copying the document's name. Several tests run the form twice to show that
 * a setting outlives a restart. Input a user would give is imitated at a low level: Mono's X11
 * keyboard state is edited by reflection to hold Ctrl, a wheel message is sent straight to the
 * text box, and the clipboard notice is handed to WndProc.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SyneTro;
using Xunit;

namespace I4Edit.Tests
{
    public class ViewJobsTests : UiTest
    {
        /// <summary>
        /// Creates a document from the toolbar and returns its editor window, which becomes the
        /// active MDI child.
        /// </summary>
        static XtraFormI4Editor NewFile(XtraFormMdiMain main)
        {
            Click(main, "barButtonItemNewFile");
            return (XtraFormI4Editor)main.ActiveMdiChild;
        }

        static XtraFormMdiMain Start()
        {
            var main = new XtraFormMdiMain();
            main.Show();
            Pump();
            return main;
        }

        /// <summary>Waits for what a timer hands to the UI thread.</summary>
        static void Wait(int ms)
        {
            // Calls Pump(5) once for each 50 ms of the span: twelve times for 600.
            for (int t = 0; t < ms; t += 50) Pump(5);
        }

        /// <summary>Holds Ctrl down as Mono's X11 keyboard state sees it, as a user's key press sets it.</summary>
        static void HoldControl(bool down)
        {
            // Mono keeps the keyboard state in a static field of its X11 driver; the Ctrl entry of
            // its table is what modifier checks read.
            var x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            var keyboard = x11.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var table = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            // The high bit marks the key as down; clearing the byte releases it.
            table[0x11] = (byte)(down ? 0x80 : 0);
        }

        /// <summary>One wheel tick with Ctrl (MK_CONTROL), as the text box gets it.</summary>
        static void Wheel(XtraFormI4Editor editor, int delta) => Send(editor.I4Edit.TextArea, 0x020A, delta << 16 | 8, 5 << 16 | 5);

        /// <summary>Picks a size in the font dialog that the button opens.</summary>
        static void PickSize(Form set, string button, string size)
        {
            // The size list is recognised as the one that contains the size, and the handler is
            // registered before the button opens the modal dialog.
            OnDialog(fonts =>
            {
                All(fonts).OfType<ListBox>().First(l => l.Items.Contains(size)).SelectedItem = size;
                Press(fonts, "OK");
            });
            Field<Button>(set, button).PerformClick();
        }

        [Fact]
        public void FontDialogSetsBothFontsAndCtrlWheelZoomIsKeptAfterARestart()
        {
            Run(() =>
            {
                var main = Start();
                var editor = NewFile(main);
                OnDialog(set =>
                {
                    PickSize(set, "simpleButtonNormalModeFont", "14");
                    PickSize(set, "simpleButtonColumnModeFont", "12");
                    Press(set, "OK");
                });
                Click(main, "barButtonItemFont");
                // Both fonts from the dialog reach the open editor.
                Assert.Equal(14f, editor.I4Edit.Font.Size);
                Assert.Equal(12f, editor.I4Edit.ColumnModeFont.Size);

                HoldControl(true);
                // Ctrl is released in finally so a failure leaves no key held for later tests.
                try { Wheel(editor, 120); Wheel(editor, 120); } finally { HoldControl(false); }
                Wait(600);
                // Two ticks up turn 14 into 16: one point per tick.
                Assert.Equal(16f, editor.I4Edit.Font.Size);
                Click(main, "barButtonItemExit");
            });
            Run(() =>
            {
                var main = Start();
                var editor = NewFile(main);
                // The zoomed size comes back in a new document after the restart.
                Assert.Equal(16f, editor.I4Edit.Font.Size);
                HoldControl(true);
                try { for (int i = 0; i < 15; i++) Wheel(editor, -120); } finally { HoldControl(false); }
                Wait(600);
                // Fifteen ticks down would reach 1 from 16, but the size stops at 5.
                Assert.Equal(5f, editor.I4Edit.Font.Size);
                main.Close();
            });
        }

        [Fact]
        public void ViewTogglesShowAndHideMarksAndGuidesInTheEditorAndLaterOnes()
        {
            Run(() =>
            {
                var main = Start();
                var editor = NewFile(main).I4Edit;
                // A new editor starts with line numbers shown and all whitespace marks hidden.
                Assert.True(editor.LineNumberMarginVisible);
                Assert.False(editor.WhitespaceSpacesVisible || editor.WhitespaceTabsVisible || editor.WhitespaceLineEndsVisible);
                // Each click flips one toggle: line numbers and indentation guides go off, spaces,
                // tabs and line ends come on.
                foreach (var item in new[] { "barButtonItemShowLineNumber", "barButtonItemShowSpace", "barButtonItemShowTab", "barButtonItemShowEndOfLine", "barButtonItemShowIndentationGuides" })
                    Click(main, item);
                Field<DevExpress.XtraBars.BarEditItem>(main, "barEditItemIndentGuideLineColor").EditValue = System.Drawing.Color.Red;
                // Checks the editor that was open and one created afterwards: both take the
                // toggles and the guide colour.
                foreach (var shown in new[] { editor, NewFile(main).I4Edit })
                {
                    Assert.False(shown.LineNumberMarginVisible || shown.IndentationGuidesVisible);
                    Assert.True(shown.WhitespaceSpacesVisible && shown.WhitespaceTabsVisible && shown.WhitespaceLineEndsVisible);
                    Assert.Equal(System.Drawing.Color.Red, shown.RendererResolved.IndentationGuideColor);
                }
                Click(main, "barButtonItemShowSpace");
                // A further click on the space toggle turns the marks off again in the active
                // editor.
                Assert.False(((XtraFormI4Editor)main.ActiveMdiChild).I4Edit.WhitespaceSpacesVisible);
                main.Close();
            });
        }

        /// <summary>
        /// Index i of this array must name the same language as (Language)i, since the loop below
        /// uses both for one item; "None" and "Custom" bound the list.
        /// </summary>
        static readonly string[] LanguageItems = { "None", "Assembly", "Batch", "C", "Cpp", "CSharp", "CSS", "HTML", "INIFile", "Java", "JScript", "Json", "Lua",
            "Msil", "Pascal", "Perl", "PHP", "PowerShell", "Python", "Rtf", "Ruby", "SQL", "VBDotNet", "VBScript", "XAML", "XML", "Custom" };

        /// <summary>The one language item that is down.</summary>
        static string Checked(XtraFormMdiMain main) =>
            LanguageItems.Single(l => Field<DevExpress.XtraBars.BarButtonItem>(main, "barButtonItemLanguage" + l).Down);

        /// <summary>Whether the editor shows the character at an offset as a keyword (blue).</summary>
        static bool Keyword(XtraFormI4Editor editor, int offset)
        {
            // An empty selection just after the character reports that character's colour.
            editor.I4Edit.TextArea.Select(offset + 1, 0);
            return editor.I4Edit.TextArea.SelectionColor.ToArgb() == System.Drawing.Color.Blue.ToArgb();
        }

        /// <summary>Answers a file dialog with this path.</summary>
        static void PickFile(Form dialog, string path)
        {
            // The path goes into the editable combo of the file dialog.
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Press(dialog, "Open");
        }

        /// <summary>
        /// The built-in items read Application.StartupPath\Languages\Dynamic; under the test host that is the host's
        /// own folder, so a definition there is loaded and colours its first keyword, and a missing one shows its
        /// error and leaves the text plain. Custom reads the file the user picks.
        /// </summary>
        [Fact]
        public void LanguageItemsAreCheckedOneAtATimeAndLoadTheirDefinitionOrShowItsError()
        {
            // The test reads its definitions from its own base folder, while the program reads
            // them from Application.StartupPath.
            var definitions = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", "Dynamic");
            var script = Path.Combine(Home, "a.py");
            File.WriteAllText(script, "def f");
            Run(() =>
            {
                var main = Start();
                var editor = NewFile(main);
                Assert.Equal("None", Checked(main));
                editor.I4Edit.Text = "class zz";
                // Custom asks for a definition file; the C# one is picked.
                OnDialog(d => PickFile(d, Path.Combine(definitions, "I4Edit.CSharp.xml")));
                Click(main, "barButtonItemLanguageCustom");
                Assert.Equal("Custom", Checked(main));
                // With that definition "class" at 0 is a keyword and "zz" at 6 is not.
                Assert.True(Keyword(editor, 0));
                Assert.False(Keyword(editor, 6));

                // Skips None at index 0 and Custom at the end.
                for (int i = 1; i < LanguageItems.Length - 1; i++)
                {
                    var file = "I4Edit." + (Language)i + ".xml";
                    // The first word of the definition's Keywords element is typed as the
                    // document's text.
                    var keyword = XDocument.Load(Path.Combine(definitions, file)).Root.Element("Keywords").Value.Split(' ')[0];
                    var present = File.Exists(Path.Combine(Application.StartupPath, "Languages", "Dynamic", file));
                    string error = null;
                    // A missing definition shows a message box that must be closed and must name
                    // the file.
                    if (!present) OnDialog(box => { error = MessageText(box); box.Close(); });
                    editor.I4Edit.Text = keyword;
                    Click(main, "barButtonItemLanguage" + LanguageItems[i]);
                    Assert.Equal(LanguageItems[i], Checked(main));
                    Assert.Equal((Language)i, editor.I4Edit.CurrentLanguage);
                    // The keyword is coloured exactly when the program found its definition.
                    Assert.Equal(present, Keyword(editor, 0));
                    if (!present) Assert.Contains(file, error);
                }
                Click(main, "barButtonItemLanguageNone");
                Assert.Equal("None", Checked(main));
                Assert.False(Keyword(editor, 0));

                // Opening a .py file selects Python; when its definition is missing the error box
                // is closed.
                if (!File.Exists(Path.Combine(Application.StartupPath, "Languages", "Dynamic", "I4Edit.Python.xml"))) OnDialog(box => box.Close());
                var opened = main.OpenEditor(script);
                Assert.Equal("Python", Checked(main));
                Assert.True(Keyword(opened, 0));
                // The modified document raises a save question on close, which is answered No.
                OnDialog(ask => Press(ask, "No"));
                main.Close();
            });
        }

        /// <summary>Presses keys in the editor, as a user does: shortcuts pass from its box up to the main form.</summary>
        static void Key(XtraFormI4Editor editor, Keys keys) => Key(editor.I4Edit.TextArea, keys);

        [Fact]
        public void ColumnLineDialogSetsTheGuidesAndCtrlShiftGTogglesOneAtTheCaret()
        {
            Run(() =>
            {
                var main = Start();
                var editor = NewFile(main);
                editor.I4Edit.SelectedView.TypeText("abcdef");
                // Clicking the toggle opens the guide dialog; Cancel leaves the toggle up.
                Click(main, "barButtonItemShowColumnGuideLine");
                OnDialog(d => Press(d, "Cancel"));
                Click(main, "barButtonItemShowColumnGuideLine");
                Assert.False(Field<DevExpress.XtraBars.BarButtonItem>(main, "barButtonItemShowColumnGuideLine").Down);
                OnDialog(d =>
                {
                    // With an increment of 8, two presses of New add guides; after the settings,
                    // the guide at index 0 is deleted.
                    Field<DevExpress.XtraEditors.TextEdit>(d, "textEditIncrement").EditValue = "8";
                    Field<Button>(d, "simpleButtonNew").PerformClick();
                    Field<Button>(d, "simpleButtonNew").PerformClick();
                    Field<DevExpress.XtraEditors.ColorEdit>(d, "colorEditColor").EditValue = System.Drawing.Color.Red;
                    Field<DevExpress.XtraEditors.ComboBoxEdit>(d, "comboBoxEditType").SelectedIndex = 0;
                    Field<DevExpress.XtraEditors.ComboBoxEdit>(d, "comboBoxEditDashStyle").SelectedIndex = 4;
                    Field<DevExpress.XtraEditors.ImageListBoxControl>(d, "imageListBoxControlGuide").SelectedIndex = 0;
                    Field<Button>(d, "simpleButtonDelete").PerformClick();
                    Press(d, "OK");
                });
                Click(main, "barButtonItemSetColumnGuideLine");
                // Guides set while the toggle is up are not shown.
                Assert.Empty(editor.I4Edit.ColumnGuides);
                Click(main, "barButtonItemShowColumnGuideLine");
                var guide = editor.I4Edit.ColumnGuides.Single();
                // The one guide left is at 16, with the red colour and the chosen type and dash
                // style.
                Assert.Equal(16, guide.Value);
                Assert.Equal(System.Drawing.Color.Red, guide.Color);
                Assert.Equal(ActiproSoftware.SyntaxEditor.ColumnGuideValueType.CharacterIndex, guide.ValueType);
                Assert.Equal(System.Drawing.Drawing2D.DashStyle.Solid, guide.DashStyle);

                Click(main, "barButtonItemShowColumnGuideLine");
                Assert.Empty(editor.I4Edit.ColumnGuides);
                // Ctrl+Shift+G adds a guide at the caret's column, 6 after "abcdef", and puts the
                // toggle down.
                Key(editor, Keys.Control | Keys.Shift | Keys.G);
                Assert.True(Field<DevExpress.XtraBars.BarButtonItem>(main, "barButtonItemShowColumnGuideLine").Down);
                Assert.Equal(new[] { 16, 6 }, editor.I4Edit.ColumnGuides.Select(g => g.Value));
                Key(editor, Keys.Control | Keys.Shift | Keys.G);
                // Pressed again at the same column, it removes that guide and leaves 16.
                Assert.Equal(16, editor.I4Edit.ColumnGuides.Single().Value);
                OnDialog(ask => Press(ask, "No"));
                main.Close();
            });
        }

        /// <summary>Copies text elsewhere and hands the main form the WM_DRAWCLIPBOARD that Windows' viewer chain sends then.</summary>
        static void CopyElsewhere(XtraFormMdiMain main, string text)
        {
            Clipboard.SetText(text);
            var message = Message.Create(main.Handle, 0x0308, IntPtr.Zero, IntPtr.Zero);
            // WndProc is protected, so the message is delivered by reflection, on the UI thread as
            // the real notice would be.
            typeof(XtraFormMdiMain).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { message });
        }

        [Fact]
        public void ClipboardHistoryListsTheCapturedEntriesPutsOneBackAndKeepsThemAfterARestart()
        {
            Run(() =>
            {
                var main = Start();
                var editor = NewFile(main);
                // Capture is switched on for the two copies only and off again after them.
                Click(main, "barButtonItemCaptureClipboard");
                CopyElsewhere(main, "first");
                CopyElsewhere(main, "second");
                Click(main, "barButtonItemCaptureClipboard");

                Key(editor, Keys.F8);
                var history = Application.OpenForms.OfType<XtraFormCopyHistory>().Single();
                var list = Field<ListBox>(history, "listBoxControlHistory");
                // The newest entry comes first.
                Assert.EndsWith("second", list.Items[0].ToString());
                list.SelectedIndex = 1;
                Press(history, "Copy");
                Assert.True(history.IsDisposed);
                // Copy puts the chosen older entry back on the clipboard and closes the window.
                Assert.Equal("first", Clipboard.GetText());

                Key(editor, Keys.Control | Keys.Shift | Keys.C);
                // Ctrl+Shift+C is expected to leave "second" on the clipboard.
                Assert.Equal("second", Clipboard.GetText());
                Click(main, "barButtonItemExit");
            });
            Run(() =>
            {
                var main = Start();
                Click(main, "barButtonItemClipboardHistory");
                var history = Application.OpenForms.OfType<XtraFormCopyHistory>().Single();
                // Both entries are still listed after the restart.
                Assert.Equal(2, Field<ListBox>(history, "listBoxControlHistory").Items.Count);
                main.Close();
            });
        }

        [Fact]
        public void CopyFileNameAndFullPathOfTheCurrentDocument()
        {
            var path = Path.Combine(Home, "notes.txt");
            File.WriteAllText(path, "x");
            Run(() =>
            {
                var main = Start();
                var untitled = NewFile(main).Text;
                Click(main, "barButtonItemCopyFileName");
                // An untitled document copies its window caption as its name.
                Assert.Equal(untitled, Clipboard.GetText());
                main.OpenEditor(path);
                Click(main, "barButtonItemCopyFullFileName");
                Assert.Equal(path, Clipboard.GetText());
                Click(main, "barButtonItemCopyFileName");
                // The name alone has no folder; the full name is the whole path.
                Assert.Equal("notes.txt", Clipboard.GetText());
                main.Close();
            });
        }
    }
}
