/*
 * Drives the editor's main MDI window through its bar buttons, menus and dialogs, then checks the
 * visible results: launches of stub programs recorded in a log, a registry entry, clipboard text,
 * window layouts, status bar captions and document text. Each test builds its window with Start,
 * which writes the given texts to f0.txt, f1.txt and so on under Home and opens each one as an
 * editor. A dialog is answered by a handler registered with OnDialog before the click that raises
 * it. Checks on files or the registry wait until Run returns, after the window is closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using I4Edit;
using SyneTro;
using Xunit;

namespace I4Edit.Tests
{
    public class WindowJobsTests : UiTest
    {
        static readonly string Stubs = FindStubs(AppDomain.CurrentDomain.BaseDirectory);

        /// <summary>
        /// Walks up from the test binaries' directory until one contains a stubs folder.
        /// TrimEnd('/') matters because GetDirectoryName("/x/bin/Debug/") returns "/x/bin/Debug",
        /// the same directory; once trimmed it returns "/x/bin".
        /// </summary>
        static string FindStubs(string dir) =>
            Directory.Exists(Path.Combine(dir, "stubs")) ? Path.Combine(dir, "stubs") : FindStubs(Path.GetDirectoryName(dir.TrimEnd('/')));

        /// <summary>
        /// Pumps once after showing so the window is ready before any editor opens, and again after
        /// the last open. Files open in order, so the first test's expectations point at the last
        /// one, f1, as the active document.
        /// </summary>
        XtraFormMdiMain Start(params string[] texts)
        {
            var main = new XtraFormMdiMain();
            main.Show();
            Pump();
            for (int i = 0; i < texts.Length; i++)
            {
                string file = Path.Combine(Home, "f" + i + ".txt");
                File.WriteAllText(file, texts[i]);
                main.OpenEditor(file);
            }
            Pump();
            return main;
        }

        /// <summary>
        /// Stub programs run as separate processes and may write after the click returns, so this
        /// polls up to 200 times at 20 ms, about four seconds, for the wanted line count. It then
        /// returns whatever is there, or an empty array, so a shortfall shows up as a failed
        /// comparison rather than a hang.
        /// </summary>
        static string[] Recorded(string log, int lines)
        {
            for (int i = 0; i < 200 && (!File.Exists(log) || File.ReadAllLines(log).Length < lines); i++) Thread.Sleep(20);
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        [Fact]
        public void ExplorerAndTotalCommanderGetTheFilesOfTheDocuments()
        {
            string log = Path.Combine(Home, "started.log"), f0 = Path.Combine(Home, "f0.txt"), f1 = Path.Combine(Home, "f1.txt");
            string tc = Path.Combine(Stubs, "totalcmd", "TOTALCMD.EXE");
            // The log path goes through the environment, which launched processes inherit.
            Environment.SetEnvironmentVariable("I4EDIT_STUB_LOG", log);
            // The explorer stub's directory goes in front of PATH, with the Unix ':' separator, so
            // a lookup of the program by name finds the stub first.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Stubs, "explorer") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Run(() =>
            {
                var main = Start("a", "b");
                // With no Total Commander path set, the first command brings up a picker;
                // cancelling it must launch nothing, so no log exists yet.
                OnDialog(picker => Press(picker, "Cancel"));
                Click(main, "barButtonItemViewInTotalCommanderLeft");
                Assert.False(File.Exists(log));

                // This answer supplies the stub's path, and the following commands reuse it
                // without asking again.
                OnDialog(choose =>
                {
                    Field<TextEdit>(choose, "textEditTotalCommander").Text = tc;
                    Press(choose, "OK");
                });
                Click(main, "barButtonItemFileDiffWithTC");
                Click(main, "barButtonItemViewInTotalCommanderLeft");
                Click(main, "barButtonItemViewInTotalCommanderRight");
                Click(main, "barButtonItemViewInExplorer");
                main.Close();
            });
            // The lines are sorted ordinally because the four processes can finish in any order.
            // Left and right views get /O with /L= or /R=, the diff gets /S=C with the active f1
            // before f0, and Explorer gets /select, on f1.
            Assert.Equal(new[] { "/O /L=" + f1, "/O /R=" + f1, "/S=C " + f1 + " " + f0, "/select," + f1 }, Recorded(log, 4).OrderBy(l => l, StringComparer.Ordinal));
        }

        [Fact]
        public void OpenWithI4EditIsWrittenToMonosRegistry()
        {
            // Points Mono's registry into the test's Home, so the written key can be read back
            // without touching a shared store.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Home, "registry"));
            string said = null;
            Run(() =>
            {
                var main = Start();
                OnDialog(box => { said = MessageText(box); Press(box, "OK"); });
                Click(main, "barButtonItemOpenInWindowsPopupMenu");
                main.Close();
            });
            Assert.Equal("Job success..", said);
            var command = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"*\shell\I4Edit\command").GetValue("") as string;
            // The default value under *\shell\I4Edit\command must end with the quoted executable
            // followed by "%1", the slot for the clicked file.
            Assert.EndsWith(".exe\" \"%1\"", command);
        }

        [Fact]
        public void ThePickedColourIsCopiedAsItsNumber()
        {
            Run(() =>
            {
                var main = Start();
                var item = Field<DevExpress.XtraBars.BarEditItem>(main, "barEditItemCopyColor");
                item.EditValue = System.Drawing.Color.Red;
                // The colour editor lives in the first UI host of the bar item, reached through
                // its private Uis list.
                var host = Field<System.Collections.Generic.List<ToolStripItem>>(item, "Uis").First();
                OnDialog(dialog => Press(dialog, "OK"));
                Field<ColorEdit>(host, "Editor").ShowPopup();
                // The clipboard gets the colour's ARGB integer: red is 0xFFFF0000, which as a
                // signed int is -65536.
                Assert.Equal("-65536", Clipboard.GetText());
                main.Close();
            });
        }

        [Fact]
        public void TabsSplitsLayoutsAndCtrlTabToThePreviousDocument()
        {
            Run(() =>
            {
                var main = Start("a", "b", "c");
                var tabs = Field<DevExpress.XtraTabbedMdi.XtraTabbedMdiManager>(main, "xtraTabbedMdiManagerMain");
                var editor = (XtraFormI4Editor)main.ActiveMdiChild;
                string[] splits = { "barButtonItemNoSplits", "barButtonItemSplitHorizontally", "barButtonItemSplitVertically", "barButtonItemSplitFourWay" };
                // Clicking in reverse order leaves NoSplits as the last choice. After each click,
                // exactly the clicked button must be down, like a radio group.
                foreach (string split in splits.Reverse())
                {
                    Click(main, split);
                    Assert.Equal(new[] { split }, splits.Where(b => Field<DevExpress.XtraBars.BarButtonItem>(main, b).Down));
                }
                Assert.False(editor.I4Edit.HasHorizontalSplit || editor.I4Edit.HasVerticalSplit);

                Click(main, "barButtonItemTabMdi");
                // With tabs off, the manager has no MDI parent and every child is Normal, so the
                // tile and cascade commands can move them. Three distinct lefts or tops prove each
                // child got its own place.
                Assert.Null(tabs.MdiParent);
                Assert.All(main.MdiChildren, c => Assert.Equal(FormWindowState.Normal, c.WindowState));
                Click(main, "barButtonItemTileVerticalWindow");
                Assert.Equal(3, main.MdiChildren.Select(c => c.Left).Distinct().Count());
                Click(main, "barButtonItemCascadeWindow");
                Assert.Equal(3, main.MdiChildren.Select(c => c.Top).Distinct().Count());
                Click(main, "barButtonItemTileHorizontalWindow");
                Assert.Equal(3, main.MdiChildren.Select(c => c.Top).Distinct().Count());
                Click(main, "barButtonItemArrangeIconsWindow");
                // Ctrl+Tab goes where a key goes: from the active editor's text box up to the windows that hold it.
                Action ctrlTab = () => Key(All(main.ActiveMdiChild).OfType<RichTextBox>().First(), Keys.Control | Keys.Tab);
                Action titled = () => Assert.StartsWith("[" + ((XtraFormI4Editor)main.ActiveMdiChild).FileName + "]", main.Text);
                // With tabs off too, the title follows a second Ctrl+Tab (Mono's cycling raises no MdiChildActivate).
                ctrlTab();
                ctrlTab();
                titled();
                // Tabs on keeps the document in front, here the first one (a click on its window).
                var last = main.ActiveMdiChild;
                var shown = main.MdiChildren[0];
                shown.Activate();
                Click(main, "barButtonItemTabMdi");
                Assert.Equal(3, tabs.Pages.Count);
                Assert.Equal(shown, tabs.SelectedPage.MdiChild);
                titled();
                // The tab strip must sit below the top bar dock rather than under it.
                Assert.True(tabs.TabStrip.Top >= Field<Control>(main, "barDockControlTop").Bottom);

                ctrlTab();
                // The first Ctrl+Tab with tabs returns to the document that was active before the
                // click on the first window. The second one must move on, and the selected tab
                // must follow.
                Assert.Equal(last, main.ActiveMdiChild);
                var previous = main.ActiveMdiChild;
                ctrlTab();
                Assert.NotEqual(previous, main.ActiveMdiChild);
                Assert.Equal(main.ActiveMdiChild, tabs.SelectedPage.MdiChild);
                titled();
                main.Close();
            });
        }

        [Fact]
        public void HelpSaysItsMessageAndAboutShowsTheVersion()
        {
            Run(() =>
            {
                var main = Start();
                string help = null, about = null;
                OnDialog(box => { help = MessageText(box); Press(box, "OK"); });
                Click(main, "barButtonItemHelp");
                bool fits = false;
                OnDialog(dialog =>
                {
                    // The About form must hold exactly one LabelControl, and its right edge must
                    // fit inside the client area.
                    var label = Assert.IsType<XtraFormAbout>(dialog).Controls.OfType<LabelControl>().Single();
                    about = label.Text;
                    fits = label.Right <= dialog.ClientSize.Width;
                    Press(dialog, "OK");
                });
                Click(main, "barButtonItemAbout");
                Assert.True(fits);
                Assert.Equal("준비중입니다.. :(", help);
                Assert.Contains("Version " + Application.ProductVersion, about);
                main.Close();
            });
        }

        [Fact]
        public void StatusBarShowsCaretSelectionModeAndCodeAndReadOnlyRefusesEdits()
        {
            Run(() =>
            {
                // In "AB\ncd", Ctrl+End puts the caret after 'd' on row 2, and Left moves it
                // before 'd', row 2 column 2. 'd' has code 100, so the buttons read Dec:100 and
                // copy 100 and 0x64.
                var main = Start("AB\ncd");
                var editor = (XtraFormI4Editor)main.ActiveMdiChild;
                var view = editor.I4Edit.SelectedView;
                Func<string, string> caption = name => Field<DevExpress.XtraBars.BarItem>(main, name).Caption;
                view.PerformKey(Keys.Control | Keys.End);
                view.PerformKey(Keys.Left);
                Pump();
                Assert.Equal(string.Format(StringLib.Editor_Row_Column_Index, 2, 2), caption("barStaticItemEditorInfo"));
                Assert.EndsWith(":5", caption("barStaticItemFileInfo"));
                Assert.Equal("Dec:100", caption("barButtonItemDec"));
                Click(main, "barButtonItemDec");
                Assert.Equal("100", Clipboard.GetText());
                Click(main, "barButtonItemHex");
                Assert.Equal("0x64", Clipboard.GetText());

                // Shift+Up extends the selection back into row 1, and the file caption switches to
                // the selection format.
                view.PerformKey(Keys.Shift | Keys.Up);
                Pump();
                Assert.Equal(string.Format(StringLib.Editor_Select_Byte, view.SelectedText.Length, 1, 4), caption("barStaticItemFileInfo"));
                view.PerformKey(Keys.Insert);
                Pump();
                Assert.Equal(StringLib.OverwriteModeOVR, caption("barStaticItemOverwriteMode"));

                Click(main, "barButtonItemReadOnly");
                Assert.Equal("R/O", caption("barButtonItemReadOnly"));
                // In read-only mode, neither typing nor Delete may change the text.
                view.TypeText("x");
                view.PerformKey(Keys.Delete);
                Assert.Equal("AB\ncd", editor.I4Edit.Document.Text);
                main.Close();
            });
        }

        [Fact]
        public void RightMouseButtonOpensTheEditorsPopupMenuWhoseItemsWork()
        {
            Run(() =>
            {
                var main = Start("abc");
                var editor = (XtraFormI4Editor)main.ActiveMdiChild;
                var box = All(editor.I4Edit).OfType<RichTextBox>().Single();
                var popup = Field<DevExpress.XtraBars.PopupMenu>(main, "popupMenuEditor");
                foreach (string item in new[] { "Select All", "Upper Case" })
                {
                    // A right-button mouse-up is raised through the protected Control.OnMouseUp by
                    // reflection on the inner RichTextBox, and that opens popupMenuEditor. Each
                    // pass reopens the menu, so Select All followed by Upper Case turns "abc" into
                    // "ABC".
                    typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
                    Pump();
                    Assert.True(popup.Control.Visible);
                    // '&' mnemonic markers are stripped before the item text is compared.
                    popup.Control.Items.OfType<ToolStripMenuItem>().Single(i => i.Text.Replace("&", "") == item).PerformClick();
                    popup.HidePopup();
                    Pump();
                }
                Assert.Equal("ABC", editor.I4Edit.Document.Text);
                // Closing the changed document raises a question, which is answered No.
                OnDialog(ask => Press(ask, "No"));
                main.Close();
            });
        }
    }
}
