/*
 * Drives the main MDI window through its file commands and checks the resulting tabs, menus,
 * document text and files on disk. The commands cover new, open, recent files, closing with save
 * questions, reopen, save, sort, line-end and encoding conversion, and print preview. Each test
 * writes its input files under Home before Run, makes its windows through Start so that Dispose
 * can drop them, and queues the answer to each modal dialog with OnDialog before the click that
 * shows it. Menu items and controls are reached by their field names as strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using SyneTro;
using RecentFile = SyneTro.Setup.RecentFile;
using Xunit;

namespace I4Edit.Tests
{
    public class FileJobsTests : UiTest
    {
        [Fact]
        public void NewFileNumbersTheTabsAndEnablesTheEditingMenus()
        {
            Run(() =>
            {
                // NewFileSequence is static and keeps counting across windows, so it is reset to 0
                // first; the second new file is then number 2, as the title check shows.
                I4EditComponent.NewFileSequence = 0;
                var main = Start();
                Assert.False(Field<BarItem>(main, "barButtonItemSaveFile").Enabled);
                Click(main, "barButtonItemNewFile");
                Click(main, "barButtonItemNewFile");
                Assert.Equal(StringLib.New_File_Title + " 2", main.ActiveMdiChild.Text);
                Assert.Equal(2, main.MdiChildren.Length);
                foreach (var item in new[] { "barButtonItemSaveFile", "barButtonItemCloseAllFiles", "barButtonItemExecSort", "barSubItemEdit", "barSubItemSearch" })
                    Assert.True(Field<BarItem>(main, item).Enabled, item);
            });
        }

        [Fact]
        public void OpenShowsSeveralFilesWithTheirLanguageAndLineEnds()
        {
            // a.cs has LF line ends and b.txt CRLF, so the file-type caption tells which tab is
            // active: DOS for b.txt, UNIX for a.cs.
            var cs = Write("a.cs", "class A {}\nint b;\n");
            var txt = Write("b.txt", "one\r\ntwo\r\n");
            Run(() =>
            {
                var main = Start();
                // Both paths, each in quotes and separated by a space, go into the dialog's
                // file-name box as one answer, so a single Open loads two files.
                OnDialog(d => Answer(d, "\"" + cs + "\" \"" + txt + "\""));
                Click(main, "barButtonItemOpenFile");
                Assert.Equal(2, main.MdiChildren.Length);
                // The active editor after the open is b.txt, the later of the two: its second line
                // is "two", its caret is at offset 0 and its CRLF ends show as DOS.
                var editor = Editor(main);
                Assert.Equal(new[] { "a.cs", "b.txt" }, main.MdiChildren.Select(f => f.Text).OrderBy(t => t));
                Assert.Equal("two", editor.I4Edit.Document.Lines[1].Text);
                Assert.Equal(0, editor.I4Edit.Caret.Offset);
                Assert.Equal("DOS", Field<BarItem>(main, "barSubItemFileType").Caption);

                // Opening a.cs again brings its existing tab forward instead of adding a third,
                // and Pump lets that activation finish before the checks.
                main.OpenEditor(cs);
                Pump();
                Assert.Equal(2, main.MdiChildren.Length);
                Assert.Equal("a.cs", Editor(main).Text);
                Assert.Equal(Language.CSharp, Editor(main).I4Edit.CurrentLanguage);
                Assert.True(Field<BarButtonItem>(main, "barButtonItemLanguageCSharp").Down);
                Assert.Equal("UNIX", Field<BarItem>(main, "barSubItemFileType").Caption);
            });
        }

        [Fact]
        public void RecentFilesComeBackNewestFirstAndOpenOrTellTheFileIsGone()
        {
            var a = Write("a.txt", "a");
            var b = Write("b.txt", "b");
            // The first window opens a then b and closes, so the window made in the next Run reads
            // the recent list this one left.
            Run(() =>
            {
                var main = Start();
                main.OpenEditor(a);
                main.OpenEditor(b);
                Click(main, "barButtonItemCloseAllFiles");
                main.Close();
            });
            Run(() =>
            {
                var main = Start();
                var links = Field<BarSubItem>(main, "barSubItemRecentFiles").ItemLinks;
                Assert.Equal(new[] { b, a }, links.Select(l => ((RecentFile)l.Item.Tag).DocumentFilename));
                // Clicking the second entry opens a and moves it to the top; links is enumerated
                // again after the click, so the same collection now gives a, b.
                links[1].Item.PerformClick();
                Assert.Equal("a.txt", main.ActiveMdiChild.Text);
                Assert.Equal(new[] { a, b }, links.Select(l => ((RecentFile)l.Item.Tag).DocumentFilename));

                File.Delete(b);
                string message = null;
                OnDialog(box => { message = MessageText(box); Press(box, "OK"); });
                links[1].Item.PerformClick();
                Assert.Equal(string.Format(StringLib.Error_File_Not_Found, b), message);
                Assert.Contains(b, message);
                Assert.Single(main.MdiChildren);

                // A file that cannot be read is told, and leaves no editor and no recent entry.
                var c = Write("c.txt", "c");
                // An exclusive FileStream held across the OpenEditor call makes the read fail
                // while the file still exists, unlike the deleted file above; the stream is
                // released before the checks.
                using (new FileStream(c, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    OnDialog(box => { message = MessageText(box); Press(box, "OK"); });
                    Assert.Null(main.OpenEditor(c));
                }
                Assert.Contains(c, message);
                Assert.Single(main.MdiChildren);
                Assert.DoesNotContain(c, links.Select(l => ((RecentFile)l.Item.Tag).DocumentFilename));
            });
        }

        [Fact]
        public void CloseAndCloseAllAskToSaveEachModifiedDocument()
        {
            var a = Write("a.txt", "a");
            var b = Write("b.txt", "b");
            Run(() =>
            {
                var main = Start();
                // Each of a, b and a new document opened from the empty path gets "1" typed at its
                // start, so all three are modified and the untitled one is active after the loop.
                foreach (var path in new[] { a, b, "" })
                {
                    main.OpenEditor(path);
                    Editor(main).I4Edit.SelectedView.TypeText("1");
                }
                string asked = null;
                OnDialog(box => { asked = MessageText(box); Press(box, "Cancel"); });
                Click(main, "barButtonItemCloseFile");
                Assert.Equal(string.Format(StringLib.Ask_Save, StringLib.New_File_Title + " " + I4EditComponent.NewFileSequence), asked);
                Assert.Equal(3, main.MdiChildren.Length);
                // Yes leads to a save dialog, so its handler is queued inside the first before Yes
                // is pressed; cancelling that dialog also cancels the close.
                OnDialog(box => { OnDialog(save => Press(save, "Cancel")); Press(box, "Yes"); });
                Click(main, "barButtonItemCloseFile");
                Assert.Equal(3, main.MdiChildren.Length);

                // Close All asks once for each modified document, and each handler queues the next
                // before its own press because the next question appears during that press; the
                // file checks after Run show the Yes went to b.
                OnDialog(first =>
                {
                    OnDialog(second => { OnDialog(third => Press(third, "No")); Press(second, "Yes"); });
                    Press(first, "No");
                });
                Click(main, "barButtonItemCloseAllFiles");
                Assert.Empty(main.MdiChildren);
                Assert.Equal(Field<string>(main, "saveTitle"), main.Text);
                Assert.False(Field<BarItem>(main, "barButtonItemCloseFile").Enabled);
                Assert.True(Field<Control>(main, "panelControlDrop").Visible);
            });
            // The "1" went in before the existing text, so the saved b reads "1b" and a, answered
            // No, keeps "a".
            Assert.Equal("a", File.ReadAllText(a));
            Assert.Equal("1b", File.ReadAllText(b));
        }

        [Fact]
        public void ReopenReloadsTheFileKeepingTheCaretAndRefusesANewDocument()
        {
            var a = Write("a.txt", "line1\nline2\n");
            Run(() =>
            {
                var main = Start();
                main.OpenEditor(a);
                // Offset 8 lies inside the second line, since "line1\n" is 6 characters; after
                // Reopen the caret keeps offset 8 though the text before it changed.
                Editor(main).I4Edit.Caret.Offset = 8;
                File.WriteAllText(a, "LINE1\nLINE2\nline3\n");
                Click(main, "barButtonItemReopen");
                Assert.Equal("LINE1\nLINE2\nline3\n", Editor(main).I4Edit.Document.Text);
                Assert.Equal(8, Editor(main).I4Edit.Caret.Offset);
                Assert.False(Editor(main).Modified);

                Click(main, "barButtonItemNewFile");
                string message = null;
                OnDialog(box => { message = MessageText(box); Press(box, "OK"); });
                Click(main, "barButtonItemReopen");
                Assert.Equal(StringLib.Error_Can_Not_Reload_New_File, message);
            });
        }

        [Fact]
        public void SaveSaveAsAndSaveAllWriteWithTheDocumentsEncodingAndLineEnds()
        {
            var py = Path.Combine(Home, "x.py");
            var b = Path.Combine(Home, "b.txt");
            // File.WriteAllText with Encoding.Unicode writes UTF-16 with a byte order mark, which
            // the later save must keep.
            File.WriteAllText(b, "b\n", Encoding.Unicode);
            Run(() =>
            {
                var main = Start();
                Click(main, "barButtonItemNewFile");
                var created = Editor(main);
                created.I4Edit.SelectedView.TypeText("print(1)\n");
                OnDialog(d => Press(d, "Cancel"));
                Click(main, "barButtonItemSaveFile");
                OnDialog(d => Answer(d, py));
                Click(main, "barButtonItemSaveFile");
                // The typed "\n" is written as "\r\n", the new document's DOS line end; the save
                // also puts x.py in the recent list, retitles the tab and picks Python from the
                // extension.
                Assert.Equal("print(1)\r\n", File.ReadAllText(py));
                Assert.Equal(new[] { py }, Field<BarSubItem>(main, "barSubItemRecentFiles").ItemLinks.Select(l => ((RecentFile)l.Item.Tag).DocumentFilename));
                Assert.Equal("x.py", created.Text);
                Assert.Equal(Language.Python, created.I4Edit.CurrentLanguage);
                Assert.True(Field<BarButtonItem>(main, "barButtonItemLanguagePython").Down);

                created.I4Edit.SelectedView.TypeText("2");
                OnDialog(d => Press(d, "Cancel"));
                Click(main, "barButtonItemSaveAsFile");
                Assert.True(created.Modified);

                main.OpenEditor(b);
                Editor(main).I4Edit.SelectedView.TypeText("c\n");
                Click(main, "barButtonItemSaveAllFiles");
                Assert.False(created.Modified || Editor(main).Modified);
            });
            Assert.Equal("print(1)\r\n2", File.ReadAllText(py));
            // "c\n" was typed at offset 0 of b, so b is written back as UTF-16 with its byte order
            // mark and LF ends holding "c\nb\n".
            Assert.Equal(Encoding.Unicode.GetPreamble().Concat(Encoding.Unicode.GetBytes("c\nb\n")), File.ReadAllBytes(b));
        }

        [Fact]
        public void ExecSortOrdersTheLinesWithTheDialogsOptions()
        {
            Run(() =>
            {
                var main = Start();
                Click(main, "barButtonItemNewFile");
                var text = Editor(main).I4Edit.Document;
                // With the dialog's default options, "b\nC\na" sorts to a, b, C, so the order
                // ignores case.
                text.Text = "b\nC\na";
                OnDialog(d => Press(d, "OK"));
                Click(main, "barButtonItemExecSort");
                Assert.Equal("a\nb\nC", text.Text);

                // Descending with every check box ticked turns "b a C B a" into three lines in
                // reverse order, its repeats removed even across case; the result is compared in
                // upper case, so the case each survivor keeps does not matter.
                text.Text = "b\na\nC\nB\na";
                OnDialog(d =>
                {
                    All(d).OfType<RadioButton>().Single(r => r.Text == "Descending").PerformClick();
                    foreach (var check in All(d).OfType<CheckBox>()) check.Checked = true;
                    Press(d, "OK");
                });
                Click(main, "barButtonItemExecSort");
                Assert.Equal("C\nB\nA", text.Text.ToUpper());
            });
        }

        [Fact]
        public void LineEndConversionIsSavedAndTheEncodingMenuRereadsTheFile()
        {
            var a = Path.Combine(Home, "a.txt");
            // The file is written with code page 28591, so the é is a single byte; the first
            // assertion only requires that the default open reads other text.
            File.WriteAllBytes(a, Encoding.GetEncoding(28591).GetBytes("caf\u00e9\r\nx"));
            Run(() =>
            {
                var main = Start();
                main.OpenEditor(a);
                var editor = Editor(main);
                Assert.NotEqual("caf\u00e9\nx", editor.I4Edit.Document.Text);
                Field<BarSubItem>(main, "barSubItemCharEncoding").ItemLinks.Single(l => (int)l.Item.Tag == 28591).Item.PerformClick();
                Pump();
                Assert.Equal("caf\u00e9\nx", editor.I4Edit.Document.Text);
                Assert.Equal("DOS", Field<BarItem>(main, "barSubItemFileType").Caption);

                // Each conversion sets the file-type caption and marks the document modified, and
                // Save writes the new line end, so the file read back with code page 28591 holds
                // LF, then CR, then CRLF between the two lines.
                foreach (var (item, type, end) in new[] { ("DOS2UNIX", "UNIX", "\n"), ("DOS2MAC", "MAC", "\r"), ("UNIXMAC2DOS", "DOS", "\r\n") })
                {
                    Click(main, "barButtonItemConversion" + item);
                    Assert.Equal(type, Field<BarItem>(main, "barSubItemFileType").Caption);
                    Assert.True(editor.Modified);
                    Click(main, "barButtonItemSaveFile");
                    Assert.Equal("caf\u00e9" + end + "x", File.ReadAllText(a, Encoding.GetEncoding(28591)));
                }
            });
        }

        [Fact]
        public void PrintPreviewAndPageSetupShowTheDocumentWithItsTitle()
        {
            var a = Write("a.txt", "one\ntwo\n");
            Run(() =>
            {
                var main = Start();
                main.OpenEditor(a);
                PrintPreviewDialog preview = null;
                // The preview stays up while Click runs, so this timer is started before the
                // click. Every 200 ms it stores the visible preview in the outer variable and
                // closes it once no PrintingDialog form is visible, which lets Click return.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // Mono renders the pages behind a progress form; the preview is closed once that is gone.
                    preview = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault(f => f.Visible);
                    if (preview == null || Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.GetType().Name == "PrintingDialog")) return;
                    timer.Stop();
                    preview.Close();
                };
                timer.Start();
                Click(main, "barButtonItemPrintPreview");
                Assert.StartsWith("a.txt [Printed by ", preview.Document.DocumentName);
                Assert.True(Editor(main).I4Edit.PrintSettings.LineNumberMarginVisible);

                string setup = null;
                OnDialog(d => { setup = d.Text; Press(d, "OK"); });
                Click(main, "barButtonItemPrintPageSetup");
                Assert.Equal("Page Setup", setup);
            });
        }

        readonly System.Collections.Generic.List<Form> started = new System.Collections.Generic.List<Form>();

        /// <summary>Drops the test's windows without their closing work, so a later Exit does not save or ask for them.</summary>
        public override void Dispose()
        {
            foreach (var main in started) main.Dispose();
            base.Dispose();
        }

        XtraFormMdiMain Start()
        {
            var main = new XtraFormMdiMain();
            started.Add(main);
            main.Show();
            Pump();
            return main;
        }

        /// <summary>
        /// The cast assumes the active child is an editor form and gives null when no child is
        /// active.
        /// </summary>
        static XtraFormI4Editor Editor(Form main) => (XtraFormI4Editor)main.ActiveMdiChild;

        string Write(string name, string text)
        {
            var path = Path.Combine(Home, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Answers Mono's file dialog: the name goes into its file-name box, then Open or Save is pressed.</summary>
        static void Answer(Form dialog, string names)
        {
            // The file-name box is taken to be the first drop-down style combo box; the & of a
            // mnemonic is removed from button text before the compare with Open or Save.
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = names;
            All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
        }
    }
}
