/*
 * Tests what happens around a session: exit with unsaved documents, command-line arguments,
 * dropped files, the autosaved list of open files, saved settings and files changed outside the
 * editor. Test files are written under Home, the folder the program's saved state is searched for
 * in, and most tests run the main form on the UI thread, some twice in a row to check what a fresh
 * form restores. For window activation and a separately started process, the tests speak to the X
 * server through libX11, acting as the window manager: they set _NET_ACTIVE_WINDOW on the root
 * window and read top-level window names.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SyneTro;
using Xunit;

namespace I4Edit.Tests
{
    public class SessionJobsTests : UiTest
    {
        /// <summary>
        /// Writes the text into Home, replacing any earlier file of that name, and returns the full
        /// path.
        /// </summary>
        string File(string name, string text)
        {
            var path = Path.Combine(Home, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        static XtraFormI4Editor[] Editors(Form main) => main.MdiChildren.Cast<XtraFormI4Editor>().ToArray();

        [Fact]
        public void ExitAsksToSaveEachModifiedDocument()
        {
            // Four files, each holding just its own letter, so a saved "+" makes a file two
            // characters long.
            var files = new[] { "a", "b", "c", "d" }.Select(n => File(n + ".txt", n)).ToArray();
            // The folder is set as the FTP temp folder below; the file in it must survive a
            // cancelled exit and be gone after a real one.
            var work = Directory.CreateDirectory(Path.Combine(Home, "ftp")).FullName;
            System.IO.File.WriteAllText(Path.Combine(work, "remote.txt"), "r");
            Run(() =>
            {
                var main = new XtraFormMdiMain();
                main.Show();
                Field<EditOptions>(main, "editOptions").FtpTempFolder = work;
                foreach (var f in files) main.OpenEditor(f).I4Edit.SelectedView.TypeText("+");

                // The first of the tab-size item's "Uis" list, kept to check that it is disposed
                // when the form closes.
                var tabSize = Field<System.Collections.Generic.List<ToolStripItem>>(Field<DevExpress.XtraBars.BarEditItem>(main, "barEditItemTabSize"), "Uis")[0];
                var size = Size.Empty;
                // Cancel on the first save question stops the whole exit.
                OnDialog(ask => { size = ask.ClientSize; Press(ask, "Cancel"); });
                Click(main, "barButtonItemExit");
                Assert.Equal(new Size(403, 95), size);
                Assert.False(main.IsDisposed);
                Assert.Equal(4, Editors(main).Count(e => e.Modified));
                Assert.True(System.IO.File.Exists(Path.Combine(work, "remote.txt")));

                // Each handler registers the next, since the next question appears only after the
                // previous one is answered: Yes saves the first document, No skips the second, and
                // No to All skips the remaining two.
                OnDialog(a => { Press(a, "Yes"); OnDialog(b => { Press(b, "No"); OnDialog(c => Press(c, "No to All")); }); });
                Click(main, "barButtonItemExit");
                Assert.True(main.IsDisposed);
                // Disposed here, not left to the finalizer thread (where Mono's Dispose of a hosted editor crashes).
                Assert.True(tabSize.IsDisposed);
                // The answers leave static flags set; they are reset so later tests ask again.
                Ask.SkipSaveQuestion = Ask.CancelExit = false;
            });
            // Only the document answered Yes was saved, so exactly one file is "+" plus its
            // letter.
            Assert.Equal(1, files.Count(f => System.IO.File.ReadAllText(f).Length == 2));
            Assert.False(System.IO.File.Exists(Path.Combine(work, "remote.txt")));
        }

        [Fact]
        public void CommandLineOpensTheFilesThatExist()
        {
            var a = File("a.txt", "hello");
            var exe = typeof(XtraFormMdiMain).Assembly.Location;
            // Names relative to the folder the program starts in.
            var app = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" a.txt missing.txt") { UseShellExecute = false, WorkingDirectory = Home });
            try
            {
                var display = XOpenDisplay(null);
                IntPtr window = IntPtr.Zero;
                // Polls the X server every 100 ms, up to 30 s, for a top-level window named
                // "I4Edit".
                for (int i = 0; i < 300 && window == IntPtr.Zero; i++) { Thread.Sleep(100); window = TopWindows(display).FirstOrDefault(w => WindowName(display, w) == "I4Edit"); }
                Activate(display, window);
                string title = null;
                // The title changes once a document is open; it is polled until it starts with
                // "[".
                for (int i = 0; i < 300 && title?.StartsWith("[") != true; i++) { Thread.Sleep(100); title = WindowName(display, window); }
                Assert.Equal($"[{a}] - I4Edit - [a.txt]", title);
                Thread.Sleep(500);
                // After half a second there is still exactly one top-level window naming a.txt.
                Assert.Equal(1, TopWindows(display).Count(w => WindowName(display, w)?.Contains("a.txt") == true));
            }
            finally { app.Kill(); }
        }

        [Fact]
        public void DroppedFilesOpenFromTheWindowAndFromAnEditor()
        {
            var a = File("a.txt", "A");
            var b = File("b.txt", "B");
            Run(() =>
            {
                var main = new XtraFormMdiMain();
                main.Show();
                Pump();
                // A file dragged over the main window is accepted as a copy and opened.
                Assert.Equal(DragDropEffects.Copy, Drop(main, a, true));
                var area = All(Editors(main)[0]).OfType<RichTextBox>().First();
                // A file dropped on an editor's text area opens a further editor rather than going
                // into that text.
                Drop(area, b, false);
                Assert.Equal(new[] { "A", "B" }, Editors(main).Select(e => e.I4Edit.Document.Text).OrderBy(t => t));
                // The first editor still holds its own file's text.
                Assert.Equal("A", Editors(main).First(e => e.FileName == a).I4Edit.Document.Text);
                main.Dispose();
            });
        }

        static DragDropEffects Drop(Control target, string file, bool enter)
        {
            // Enter and drop get the same event args, so the Effect set while entering is what is
            // returned.
            var data = new DataObject(DataFormats.FileDrop, new[] { file });
            var e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Raise(target, "OnDragEnter", e);
            Raise(target, "OnDragDrop", e);
            Pump();
            return e.Effect;
        }

        /// <summary>
        /// Calls the protected On* handler by reflection, as a real drag would through the
        /// control's events.
        /// </summary>
        static void Raise(Control target, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(target, new object[] { e });

        [Fact]
        public void AutoSavedSessionComesBackAtTheNextStart()
        {
            var a = File("a.txt", "A");
            Run(() =>
            {
                var main = new XtraFormMdiMain();
                main.Show();
                main.OpenEditor(a);
                Click(main, "barButtonItemNewFile");
                ((XtraFormI4Editor)main.ActiveMdiChild).I4Edit.SelectedView.TypeText("draft");
                // The autosave timer is shortened to 100 ms so the test need not wait a full
                // interval.
                var timer = Field<System.Timers.Timer>(main, "saveTimer");
                timer.Interval = 100;
                // The autosave reads the editors on the window's thread, so nothing is saved while that thread is busy.
                Thread.Sleep(500);
                // No LastOpenFiles file has appeared anywhere under Home while the thread slept.
                Assert.Empty(Directory.GetFiles(Home, "LastOpenFiles", SearchOption.AllDirectories));
                // Pumping lets the autosave run; up to 100 pumps are allowed for the file to
                // appear.
                for (int i = 0; i < 100 && !Directory.GetFiles(Home, "LastOpenFiles", SearchOption.AllDirectories).Any(); i++) Pump();
                // The timer is stopped before disposing so no autosave runs against a closing
                // form.
                timer.Stop();
                Pump();
                main.Dispose();

                // A fresh main form must reopen both documents from the saved list.
                var next = new XtraFormMdiMain();
                next.Show();
                Activate(next);
                var editors = Editors(next);
                Assert.Equal(new[] { "A", "draft" }, editors.Select(e => e.I4Edit.Document.Text).OrderBy(t => t));
                // The unsaved new file comes back with its draft and still counts as modified; the
                // file from disk comes back unmodified.
                Assert.True(editors.Single(e => e.NewFile).Modified);
                Assert.False(editors.Single(e => !e.NewFile).Modified);
                // After activation the focus is in the active editor's text.
                Assert.True(((XtraFormI4Editor)next.ActiveMdiChild).I4Edit.ContainsFocus);
                next.Dispose();
            });
        }

        [Fact]
        public void SettingsComeBackAfterARestartAndACorruptFileFallsBack()
        {
            Run(() =>
            {
                var main = new XtraFormMdiMain();
                main.Show();
                Field<DevExpress.XtraBars.BarEditItem>(main, "barEditItemTabSize").EditValue = 7;
                bool lines = Field<DevExpress.XtraBars.BarButtonItem>(main, "barButtonItemShowLineNumber").Down;
                // Flips the line-number toggle from whatever it was, so the next form must show
                // the opposite of the recorded state.
                Click(main, "barButtonItemShowLineNumber");
                main.DesktopBounds = new Rectangle(40, 50, 640, 480);
                Click(main, "barButtonItemExit");
                // Reloads the application Settings by reflection so the next form reads what Exit
                // saved rather than values left in memory.
                var settings = typeof(XtraFormMdiMain).Assembly.GetType("I4Edit.Properties.Settings").GetProperty("Default").GetValue(null);
                settings.GetType().GetMethod("Reload").Invoke(settings, null);

                var next = new XtraFormMdiMain();
                next.Show();
                Assert.Equal(7, Convert.ToInt32(Field<DevExpress.XtraBars.BarEditItem>(next, "barEditItemTabSize").EditValue));
                Assert.Equal(!lines, Field<DevExpress.XtraBars.BarButtonItem>(next, "barButtonItemShowLineNumber").Down);
                Assert.Equal(new Rectangle(40, 50, 640, 480), next.DesktopBounds);
                next.Dispose();

                // Exactly one Editor.bin must exist under Home; it is overwritten with text that
                // is not a setup file.
                var setup = Directory.GetFiles(Home, "Editor.bin", SearchOption.AllDirectories).Single();
                System.IO.File.WriteAllText(setup, "not a setup file");
                string message = null;
                OnDialog(box => { message = MessageText(box); box.Close(); });
                // The form is only constructed, not shown, and the message must already have
                // appeared by then.
                var fresh = new XtraFormMdiMain();
                Assert.NotEmpty(message);
                // After the unreadable setup file the tab size is the default of a new
                // EditOptions.
                Assert.Equal(new EditOptions().TabSize, Convert.ToInt32(Field<DevExpress.XtraBars.BarEditItem>(fresh, "barEditItemTabSize").EditValue));
                fresh.Dispose();
            });
        }

        [Fact]
        public void AFileChangedOrDeletedOutsideIsAskedAboutOnActivation()
        {
            var a = File("a.txt", "old");
            Run(() =>
            {
                var main = new XtraFormMdiMain();
                main.Show();
                var editor = main.OpenEditor(a);
                Activate(main);
                // The file changes on disk while the editor holds "old".
                System.IO.File.WriteAllText(a, "new");
                Thread.Sleep(1500);
                string question = null;
                OnDialog(box => { question = MessageText(box); Press(box, "Yes"); });
                // Only activating the window again raises the reload question; Yes loads the new
                // text.
                Activate(main);
                Assert.Equal(string.Format(StringLib.Ask_File_Changed_Relod, a), question);
                Assert.Equal("new", editor.I4Edit.Document.Text);

                System.IO.File.Delete(a);
                Thread.Sleep(1500);
                OnDialog(box => { question = MessageText(box); Press(box, "Yes"); });
                Activate(main);
                Assert.Equal(string.Format(StringLib.Ask_File_Deleted_Relod, a), question);
                // After the file is deleted, Yes keeps the text as a new, modified document.
                Assert.True(editor.NewFile && editor.Modified);
                main.Dispose();
            });
        }

        #region The window manager's part: a click on a window makes it the active one (_NET_ACTIVE_WINDOW)
        /// <summary>
        /// Sets no window active first and pumps, so the following change to the form's handle is a
        /// change of active window even when the form already was the active one.
        /// </summary>
        static void Activate(Form form)
        {
            var display = XOpenDisplay(null);
            Activate(display, IntPtr.Zero);
            Pump();
            Activate(display, form.Handle);
            Pump(20);
        }

        static void Activate(IntPtr display, IntPtr window)
        {
            // Writes one 32-bit window id into the root window's _NET_ACTIVE_WINDOW property and
            // flushes it to the server.
            XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false), (IntPtr)33, 32, 0, ref window, 1);
            XFlush(display);
        }

        static IntPtr[] TopWindows(IntPtr display)
        {
            // Lists the root window's direct children, the top-level windows; with none, an empty
            // array is returned.
            XQueryTree(display, XDefaultRootWindow(display), out _, out _, out IntPtr children, out int count);
            var windows = new IntPtr[count];
            if (count > 0) Marshal.Copy(children, windows, 0, count);
            return windows;
        }

        /// <summary>
        /// Null when the window has no name.
        /// </summary>
        static string WindowName(IntPtr display, IntPtr window) =>
            XFetchName(display, window, out IntPtr name) != 0 ? Marshal.PtrToStringAnsi(name) : null;

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, ref IntPtr data, int count);
        [DllImport("libX11.so.6")] static extern int XFlush(IntPtr display);
        [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        #endregion
    }
}
