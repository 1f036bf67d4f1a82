using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyneTro;
using Xunit;
using static I4Edit.Tests.EditJobsTests;

namespace I4Edit.Tests
{
    public class FtpJobsTests : UiTest, IClassFixture<FtpServerFixture>
    {
        /// <summary>
        /// One fixture is shared by every test in the class, so the server root still holds earlier
        /// tests' folders; each test works in a folder of its own name.
        /// </summary>
        private readonly FtpServerFixture ftp;
        public FtpJobsTests(FtpServerFixture ftp) { this.ftp = ftp; }

        private static XtraFormMdiMain Main()
        {
            var main = new XtraFormMdiMain();
            main.Show();
            Pump();
            return main;
        }

        /// <summary>Fills the server manager's boxes and presses the button.</summary>
        private void Enter(Form manager, string caption, string button, string password = "secret", int? port = null, string user = "tester")
        {
            // Every call fills all five boxes, so Update rewrites the whole entry; the port falls
            // back to the fixture's, and the password to the default one the server accepts.
            Field<TextEdit>(manager, "textEditCaption").Text = caption;
            Field<TextEdit>(manager, "textEditHost").Text = "127.0.0.1";
            Field<SpinEdit>(manager, "spinEditPort").EditValue = port ?? ftp.Port;
            Field<TextEdit>(manager, "textEditUserName").Text = user;
            Field<TextBox>(manager, "textBoxPassword").Text = password;
            Press(manager, button);
        }

        /// <summary>
        /// Single throws unless exactly one FTP dialog is open, so this is called right after the
        /// click that shows it.
        /// </summary>
        private static XtraFormFtpOpen FtpDialog() => Application.OpenForms.OfType<XtraFormFtpOpen>().Single();

        private static string[] Servers(XtraFormFtpOpen dialog) =>
            Field<ImageComboBoxEdit>(dialog, "imageComboBoxEditServers").Properties.Items.Select(i => i.ToString()).ToArray();


        /// <summary>Opens File > FTP Open, enters the server when the manager opens by itself, sets the temporary folder and connects.</summary>
        private XtraFormFtpOpen Connect(XtraFormMdiMain main)
        {
            // With no server stored, the manager opens by itself on the click, so its handler is
            // queued first; it adds local and closes.
            OnDialog(manager => { Enter(manager, "local", "Add"); Press(manager, "Close"); });
            Click(main, "barButtonItemFtpOpenFile");
            return Connect(FtpDialog());
        }

        private XtraFormFtpOpen Connect(XtraFormFtpOpen dialog)
        {
            // The temporary folder is set in the dialog before connecting; the upload test shows
            // it ends up as FtpTempFolder in the main window's editOptions.
            string temp = Directory.CreateDirectory(Path.Combine(Home, "temp")).FullName;
            Field<DevExpress.XtraBars.BarEditItem>(dialog, "barEditItemTemporaryFolder").EditValue = temp;
            Field<SimpleButton>(dialog, "simpleButtonConnect").PerformClick();
            Pump();
            return dialog;
        }

        /// <summary>Connects again as the user whose login folder is /login, below the root.</summary>
        private XtraFormFtpOpen Lodger(XtraFormFtpOpen dialog)
        {
            // Update changes the stored entry to the user lodger; Servers reopens the manager from
            // the dialog and Connect logs in again on the same dialog, which is returned.
            OnDialog(manager => { Enter(manager, "local", "Update", user: "lodger"); Press(manager, "Close"); });
            Press(dialog, "Servers");
            return Connect(dialog);
        }

        /// <summary>Drops local files and folders on the listing, as from a file manager.</summary>
        private static void Drop(XtraFormFtpOpen dialog, params string[] paths)
        {
            // The drop goes straight to the tree's protected OnDragDrop with Copy as both allowed
            // and chosen effect, so no real drag takes place; the paths may be files or folders.
            var data = new DataObject(DataFormats.FileDrop, paths);
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Field<DevExpress.XtraTreeList.TreeList>(dialog, "treeListFiles"), new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
            Pump();
        }

        /// <summary>
        /// Names in display order, with the ".." row first whenever the listing is below the top.
        /// </summary>
        private static string[] Rows(XtraFormFtpOpen dialog) =>
            Field<DevExpress.XtraTreeList.TreeList>(dialog, "treeListFiles").Nodes.Select(n => (string)n.GetValue("FileName")).ToArray();

        private static DevExpress.XtraTreeList.Nodes.TreeListNode Row(XtraFormFtpOpen dialog, string name) =>
            Field<DevExpress.XtraTreeList.TreeList>(dialog, "treeListFiles").Nodes.First(n => (string)n.GetValue("FileName") == name);

        /// <summary>Clicks one of the buttons of the path box, as shown beside it.</summary>
        private static void PathButton(XtraFormFtpOpen dialog, string caption)
        {
            var edit = Field<ButtonEdit>(dialog, "buttonEditPath");
            var button = edit.Properties.Buttons.First(b => b.Caption == caption);
            // The button is found by its caption, then clicked as the child of the Panel docked on
            // its side at its index among that side's visible buttons; this assumes one Button per
            // visible button in the same order.
            var side = edit.Properties.Buttons.Where(b => b.Visible && b.IsLeft == button.IsLeft).ToList();
            var panel = edit.Controls.OfType<Panel>().First(p => p.Dock == (button.IsLeft ? DockStyle.Left : DockStyle.Right));
            ((Button)panel.Controls[side.IndexOf(button)]).PerformClick();
            Pump();
        }

        /// <summary>Focuses the row and double-clicks it, or presses Enter on it.</summary>
        private static void Activate(XtraFormFtpOpen dialog, string name, bool enter = false)
        {
            var tree = Field<DevExpress.XtraTreeList.TreeList>(dialog, "treeListFiles");
            var node = Row(dialog, name);
            // Focusing first makes the row the current one for both the Enter and the double-click
            // handlers.
            tree.FocusedNode = node;
            var bounds = tree.Items[tree.Nodes.ToList().IndexOf(node)].Bounds;
            if (!enter)
            {
                // The list's own mouse down of the second click comes first.
                var rows = (Control)typeof(ListView).GetField("item_control", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree);
                // The mouse down goes to the ListView's private item_control at the row's centre
                // with a click count of 2; OnMouseDoubleClick is then raised on the tree 5 pixels
                // in from the row's left edge.
                var down = new MouseEventArgs(MouseButtons.Left, 2, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { down });
            }
            // Enter raises OnKeyDown with Return on the tree and needs no mouse down.
            var method = enter ? "OnKeyDown" : "OnMouseDoubleClick";
            var arg = enter ? (object)new KeyEventArgs(Keys.Return) : new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 5, bounds.Y + bounds.Height / 2, 0);
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new[] { arg });
            Pump();
        }

        [Fact]
        public void ServerManagerOpensByItselfAddsEditsDeletesAndKeepsTheList()
        {
            Run(() =>
            {
                var main = Main();
                OnDialog(manager =>
                {
                    // Two entries are added; the list that remains shows that Update renamed two
                    // to deux and that Delete at index 0 removed one.
                    Enter(manager, "one", "Add");
                    Enter(manager, "two", "Add");
                    Enter(manager, "deux", "Update");
                    var list = Field<ListBoxControl>(manager, "listBoxControlServers");
                    // A port typed in the box (from Tab) is what a click right after it saves.
                    var host = All(Field<TextEdit>(manager, "textEditHost")).OfType<TextBox>().Single();
                    host.Focus();
                    Type(host, "\t");
                    Type(All(Field<SpinEdit>(manager, "spinEditPort")).OfType<TextBox>().Single(), "7");
                    Press(manager, "Update");
                    list.SelectedIndex = 0;
                    Press(manager, "Delete");
                    Press(manager, "Close");
                });
                Click(main, "barButtonItemFtpOpenFile");
                Assert.Equal(new[] { "deux [127.0.0.1:7]" }, Servers(FtpDialog()));
                main.Close();
                // What a new main window reads at its start.
                var kept = (GarneZo.FtpServerCollection)SyneTro.Setup.ClassFile.OpenClass("FtpServers");
                // The stored list holds only deux, with port 7.
                Assert.Equal(new[] { "deux [127.0.0.1:7]" }, kept.Cast<object>().Select(o => o.ToString()));
            });
        }

        [Fact]
        public void FtpOpenBrowsesAndOpensFilesIntoTabsAndRecentFiles()
        {
            // root is ftp.Root/open and holds a.txt, b.txt and the folder sub with c.txt.
            string root = Directory.CreateDirectory(Path.Combine(ftp.Root, "open", "sub")).Parent.FullName;
            File.WriteAllText(Path.Combine(root, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(root, "b.txt"), "beta");
            File.WriteAllText(Path.Combine(root, "sub", "c.txt"), "gamma");
            Run(() =>
            {
                var main = Main();
                var dialog = Connect(main);
                // The status label shows the server's 230 reply once the login succeeds.
                Assert.StartsWith("230 Login successful", Field<DevExpress.XtraLayout.SimpleLabelItem>(dialog, "simpleLabelItemStatus").Text);
                Assert.Contains("open", Rows(dialog));

                Field<ButtonEdit>(dialog, "buttonEditPath").Text = "open/";
                PathButton(dialog, "Go");
                // The listing puts ".." first and folders before files, and the path box's text
                // field starts exactly where its left button panel ends.
                Assert.Equal(new[] { "..", "sub", "a.txt", "b.txt" }, Rows(dialog));
                var path = Field<ButtonEdit>(dialog, "buttonEditPath");
                Assert.Equal(path.Controls.OfType<Panel>().Single(p => p.Dock == DockStyle.Left).Right, path.Controls.OfType<TextBox>().Single().Left);
                Activate(dialog, "sub");
                Assert.Equal(new[] { "..", "c.txt" }, Rows(dialog));
                // Enter on ".." goes back up and the path reads "open" without a slash, while Root
                // shows "/" and a double-click on open from there gives "/open".
                Activate(dialog, "..", enter: true);
                Assert.Equal("open", Field<ButtonEdit>(dialog, "buttonEditPath").Text);
                PathButton(dialog, "Root");
                Assert.Equal("/", Field<ButtonEdit>(dialog, "buttonEditPath").Text);
                Assert.Contains("open", Rows(dialog));
                Activate(dialog, "open");
                Assert.Equal("/open", Field<ButtonEdit>(dialog, "buttonEditPath").Text);
                // A file written on disk after the listing appears only after Reload.
                File.WriteAllText(Path.Combine(root, "d.txt"), "delta");
                PathButton(dialog, "Reload");
                Assert.Contains("d.txt", Rows(dialog));

                // Double-clicking a file downloads it into a new tab without ticking its row; the
                // tab keeps the remote path and is titled by the file name, and the main title
                // starts with the server entry and that path.
                Activate(dialog, "a.txt");
                Assert.False(Row(dialog, "a.txt").Checked);
                var editor = (XtraFormI4Editor)main.ActiveMdiChild;
                Assert.Equal("alpha", editor.I4Edit.Document.Text);
                Assert.Equal("/open/a.txt", editor.RemoteFileName);
                Assert.Equal("a.txt", editor.Text);
                Assert.StartsWith($"local [127.0.0.1:{ftp.Port}] - [/open/a.txt]", main.Text);

                // With a.txt and b.txt ticked, Open asks first; two tabs in all show that a.txt,
                // already open, got no second one.
                Row(dialog, "a.txt").Checked = true;
                Row(dialog, "b.txt").Checked = true;
                OnDialog(ask => Press(ask, "OK"));
                Field<SimpleButton>(dialog, "simpleButtonOpen").PerformClick();
                Pump();
                Assert.Equal(2, main.MdiChildren.Length);
                Assert.Equal("beta", ((XtraFormI4Editor)main.ActiveMdiChild).I4Edit.Document.Text);
                // Enter on a.txt activates its existing editor instead of adding a tab.
                Activate(dialog, "a.txt", enter: true);
                Assert.Same(editor, main.ActiveMdiChild);
                Assert.Equal(2, main.MdiChildren.Length);

                PathButton(dialog, "Home");
                Assert.Equal("", Field<ButtonEdit>(dialog, "buttonEditPath").Text);
                dialog.Close();

                var recent = Field<DevExpress.XtraBars.BarSubItem>(main, "barSubItemRecentFiles").ItemLinks[0].Item;
                Assert.EndsWith("ftp://local//open/b.txt", recent.Caption);
                main.MdiChildren.First(f => f != editor).Close();
                File.WriteAllText(Path.Combine(root, "b.txt"), "beta 2");
                recent.PerformClick();
                Assert.Equal("beta 2", ((XtraFormI4Editor)main.ActiveMdiChild).I4Edit.Document.Text);
                main.Close();
            });
        }

        [Fact]
        public void FtpSaveUploadsIntoTheCurrentFolderAndAsksBeforeOverwriting()
        {
            Directory.CreateDirectory(Path.Combine(ftp.Root, "save"));
            Run(() =>
            {
                var main = Main();
                Click(main, "barButtonItemNewFile");
                var editor = (XtraFormI4Editor)main.ActiveMdiChild;
                editor.I4Edit.SelectedView.TypeText("one");
                string[] errors = null;
                // The manager opens first because no server is stored; the save dialog's handler
                // is queued inside it, ready for the dialog that follows the manager's Close.
                OnDialog(manager =>
                {
                    Enter(manager, "local", "Add");
                    OnDialog(form =>
                    {
                        var dialog = (XtraFormFtpOpen)form;
                        var mark = Field<DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider>(dialog, "dxErrorProvider");
                        // Results are gathered into errors and asserted after the click returns:
                        // Save is disabled before connecting, and a name of one space gets the
                        // required-input error with nothing uploaded.
                        bool saveBeforeConnect = Field<SimpleButton>(dialog, "simpleButtonSave").Enabled;
                        Connect(dialog);
                        Field<ButtonEdit>(dialog, "buttonEditPath").Text = "save";
                        PathButton(dialog, "Go");
                        Field<TextEdit>(dialog, "textEditSaveFileName").Text = " ";
                        Press(dialog, "Save");
                        errors = new[] { saveBeforeConnect.ToString(), mark.GetError(Field<TextEdit>(dialog, "textEditSaveFileName")) };
                        Field<TextEdit>(dialog, "textEditSaveFileName").Text = "new.txt";
                        // new.txt is written into save, and RemoteFileName is then "save/new.txt",
                        // with no leading slash.
                        Press(dialog, "Save");
                    });
                    Press(manager, "Close");
                });
                Click(main, "barButtonItemFtpSaveFile");
                Assert.Equal(new[] { "False", StringLib.Req_input }, errors);
                Assert.Equal("one", File.ReadAllText(Path.Combine(ftp.Root, "save", "new.txt")));
                Assert.Equal("save/new.txt", editor.RemoteFileName);

                editor.I4Edit.SelectedView.TypeText(" two");
                string question = null;
                bool unticked = false;
                OnDialog(form =>
                {
                    Connect((XtraFormFtpOpen)form);
                    Field<ButtonEdit>(form, "buttonEditPath").Text = "save";
                    PathButton((XtraFormFtpOpen)form, "Go");
                    // Focus goes to the inner TextBox of the name box so that Ctrl+A is sent
                    // there; the new.txt row must stay unticked.
                    form.ActiveControl = Field<TextEdit>(form, "textEditSaveFileName").Controls.OfType<TextBox>().Single();
                    Key(form, Keys.Control | Keys.A);
                    unticked = !Row((XtraFormFtpOpen)form, "new.txt").Checked;
                    // Saving over the existing name asks the overwrite question, answered OK, and
                    // the file then holds both parts of the text.
                    OnDialog(ask => { question = MessageText(ask); Press(ask, "OK"); });
                    Press(form, "Save");
                });
                Click(main, "barButtonItemFtpSaveFile");
                Assert.Equal("\"new.txt\" already exists.\r\nOverwrite \"new.txt\"?", question);
                Assert.True(unticked);
                Assert.Equal("one two", File.ReadAllText(Path.Combine(ftp.Root, "save", "new.txt")));
                main.Close();
            });
        }

        [Fact]
        public void CtrlSUploadsAnFtpDocumentAndReopenDownloadsItAgain()
        {
            Directory.CreateDirectory(Path.Combine(ftp.Root, "keys"));
            File.WriteAllText(Path.Combine(ftp.Root, "keys", "k.txt"), "key");
            Run(() =>
            {
                var main = Main();
                var dialog = Connect(main);
                Activate(dialog, "keys");
                // Double-clicking keys and then k.txt downloads it into a tab; Ctrl+End then "s"
                // makes the text "keys".
                Activate(dialog, "k.txt");
                dialog.Close();
                var editor = (XtraFormI4Editor)main.ActiveMdiChild;
                editor.I4Edit.SelectedView.PerformKey(Keys.Control | Keys.End);
                editor.I4Edit.SelectedView.TypeText("s");
                OnDialog(ask => Press(ask, "OK"));
                // Ctrl+S uploads after an OK to its question, and the same text is in the local
                // copy at editor.FileName.
                Key(main, Keys.Control | Keys.S);
                Assert.Equal("keys", File.ReadAllText(Path.Combine(ftp.Root, "keys", "k.txt")));
                Assert.Equal("keys", File.ReadAllText(editor.FileName));

                // Reopen on a remote document downloads it again, so the change written on the
                // server side shows.
                File.WriteAllText(Path.Combine(ftp.Root, "keys", "k.txt"), "changed on the server");
                Click(main, "barButtonItemReopen");
                Assert.Equal("changed on the server", editor.I4Edit.Document.Text);
                main.Close();
            });
        }

        [Fact]
        public void FtpDialogRenamesCreatesSelectsAndDeletesRecursively()
        {
            // root is ftp.Root/manage with old.txt, dir/in.txt and dir/deep/z.txt.
            string root = Directory.CreateDirectory(Path.Combine(ftp.Root, "manage", "dir", "deep")).Parent.Parent.FullName;
            File.WriteAllText(Path.Combine(root, "old.txt"), "o");
            File.WriteAllText(Path.Combine(root, "dir", "in.txt"), "i");
            File.WriteAllText(Path.Combine(root, "dir", "deep", "z.txt"), "z");
            Run(() =>
            {
                var main = Main();
                var dialog = Connect(main);
                Activate(dialog, "manage");
                var tree = Field<DevExpress.XtraTreeList.TreeList>(dialog, "treeListFiles");

                tree.FocusedNode = Row(dialog, "old.txt");
                OnDialog(rename => { Field<TextEdit>(rename, "textEditName").Text = "new.txt"; Press(rename, "OK"); });
                // F2 renames the focused row through a name dialog and F7 makes a folder; the new
                // folder is listed before the files, focused, and present on disk.
                Key(dialog, Keys.F2);
                OnDialog(create => { Field<TextEdit>(create, "textEditName").Text = "made"; Press(create, "OK"); });
                Key(dialog, Keys.F7);
                Assert.Equal(new[] { "..", "dir", "made", "new.txt" }, Rows(dialog));
                Assert.Equal("made", tree.FocusedNode.GetValue("FileName"));
                Assert.True(Directory.Exists(Path.Combine(root, "made")));

                Click(dialog, "barButtonItemSelectAll");
                // Select All and Unselect All tick and untick every row, ".." included.
                Assert.All(tree.Nodes, n => Assert.True(n.Checked));
                Click(dialog, "barButtonItemUnselectAll");
                Assert.All(tree.Nodes, n => Assert.False(n.Checked));

                Row(dialog, "dir").Checked = true;
                Row(dialog, "new.txt").Checked = true;
                OnDialog(ask => Press(ask, "OK"));
                // One confirmation deletes the ticked folder with its nested folder and files, and
                // the ticked file; the listing and the disk both keep only made.
                Key(dialog, Keys.Delete);
                Assert.Equal(new[] { "..", "made" }, Rows(dialog));
                Assert.Equal(new[] { "made" }, Directory.GetFileSystemEntries(root).Select(Path.GetFileName));

                Click(dialog, "barButtonItemSelectAll");
                OnDialog(ask => Press(ask, "OK"));
                // With every row ticked the delete empties the folder, leaving only the ".." row.
                Key(dialog, Keys.Delete);
                Assert.Equal(new[] { ".." }, Rows(dialog));
                Assert.Empty(Directory.GetFileSystemEntries(root));

                // In a login folder below the root, a folder is made and deleted there, not under the root.
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(ftp.Root, "login", "gone")).FullName, "g.txt"), "g");
                // A gone folder at the root and another under login show which one a delete
                // reaches.
                Directory.CreateDirectory(Path.Combine(ftp.Root, "gone"));
                dialog = Lodger(dialog);
                OnDialog(create => { Field<TextEdit>(create, "textEditName").Text = "made"; Press(create, "OK"); });
                Key(dialog, Keys.F7);
                Assert.True(Directory.Exists(Path.Combine(ftp.Root, "login", "made")));
                // tree is still the listing of this dialog, since Lodger returns the same dialog;
                // Delete acts on the focused row.
                tree.FocusedNode = Row(dialog, "gone");
                OnDialog(ask => Press(ask, "OK"));
                Key(dialog, Keys.Delete);
                Assert.False(Directory.Exists(Path.Combine(ftp.Root, "login", "gone")));
                Assert.True(Directory.Exists(Path.Combine(ftp.Root, "gone")));
                main.Close();
            });
        }

        [Fact]
        public void FtpDialogDownloadsToAPickedFolderAndShowsSizesAndUrls()
        {
            string root = Directory.CreateDirectory(Path.Combine(ftp.Root, "files", "dir")).Parent.FullName;
            // x.txt holds 1536 bytes, 1.5 KB, shown as "1.50KB"; after ShowKB is clicked the size
            // is the byte count formatted with N0.
            File.WriteAllText(Path.Combine(root, "x.txt"), new string('x', 1536));
            File.WriteAllText(Path.Combine(root, "dir", "in.txt"), "in");
            string down = Directory.CreateDirectory(Path.Combine(Home, "down")).FullName;
            string log = Path.Combine(Home, "explorer.log"), stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs"))) stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            Environment.SetEnvironmentVariable("I4EDIT_STUB_LOG", log);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "stubs", "explorer") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Run(() =>
            {
                var main = Main();
                var dialog = Connect(main);
                Activate(dialog, "files");
                var tree = Field<DevExpress.XtraTreeList.TreeList>(dialog, "treeListFiles");
                // The tree is also a ListView, so the Size column is found by header text;
                // Items[2] is x.txt, after ".." and dir.
                int size = ((ListView)tree).Columns.Cast<ColumnHeader>().ToList().FindIndex(c => c.Text == "Size");
                Assert.Equal("1.50KB", tree.Items[2].SubItems[size].Text);
                Click(dialog, "barButtonItemShowKB");
                Assert.Equal(1536.ToString("N0"), tree.Items[2].SubItems[size].Text);

                tree.FocusedNode = Row(dialog, "x.txt");
                Click(dialog, "barButtonItemCopyFileName");
                // The copied name is a URL made of host, port and remote path.
                Assert.Equal($"ftp://127.0.0.1:{ftp.Port}/files/x.txt", Clipboard.GetText());

                Row(dialog, "x.txt").Checked = true;
                Row(dialog, "dir").Checked = true;
                // F5 first asks, answered OK; the folder form that follows has its owner's private
                // selectedPath set to down before its OK.
                OnDialog(ask =>
                {
                    OnDialog(folder =>
                    {
                        var picker = folder.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(folder);
                        picker.GetType().GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(picker, down);
                        Press(folder, "OK");
                    });
                    Press(ask, "OK");
                });
                Key(dialog, Keys.F5);
                // The folder download takes dir with its file into down/dir.
                Assert.Equal(1536, new FileInfo(Path.Combine(down, "x.txt")).Length);
                Assert.Equal("in", File.ReadAllText(Path.Combine(down, "dir", "in.txt")));
                // The log may appear after the download returns, so it is polled up to 100 times
                // at 20 ms, about two seconds, before its trimmed text is compared with the
                // download folder.
                for (int i = 0; i < 100 && !File.Exists(log); i++) System.Threading.Thread.Sleep(20);
                Assert.Equal(down, File.ReadAllText(log).Trim());

                main.Close();
            });
        }

        [Fact]
        public void FtpDialogUploadsPickedAndDroppedFiles()
        {
            string root = Directory.CreateDirectory(Path.Combine(ftp.Root, "uploads")).FullName;
            string up = Path.Combine(Home, "up.txt");
            File.WriteAllText(up, "up");
            string drop = Directory.CreateDirectory(Path.Combine(Home, "drop")).FullName;
            File.WriteAllText(Path.Combine(drop, "d.txt"), "dropped");
            Run(() =>
            {
                var main = Main();
                var dialog = Connect(main);
                // Connecting copies the dialog's temporary folder into the main window's options.
                Assert.Equal(Path.Combine(Home, "temp"), Field<EditOptions>(main, "editOptions").FtpTempFolder);
                Activate(dialog, "uploads");
                OnDialog(open =>
                {
                    var picker = open.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(picker)).Text = up;
                    Press(open, "Open");
                });
                Key(dialog, Keys.F6);
                Assert.Equal("up", File.ReadAllText(Path.Combine(root, "up.txt")));

                OnDialog(ask => Press(ask, "OK"));
                // Dropping the local folder uploads it with its file as uploads/drop after one OK,
                // and the folder then shows in the listing.
                Drop(dialog, drop);
                Assert.Equal("dropped", File.ReadAllText(Path.Combine(root, "drop", "d.txt")));
                Assert.Contains("drop", Rows(dialog));

                // The folder again: once overwriting is confirmed, its files go into the folder that is there.
                File.WriteAllText(Path.Combine(drop, "d.txt"), "dropped again");
                // The second question, about overwriting, comes during the first OK, so its
                // handler is queued inside the first.
                OnDialog(ask => { OnDialog(overwrite => Press(overwrite, "OK")); Press(ask, "OK"); });
                Drop(dialog, drop);
                Assert.Equal("dropped again", File.ReadAllText(Path.Combine(root, "drop", "d.txt")));

                // In a login folder below the root, a file and a folder land there, not under the root.
                dialog = Lodger(dialog);
                OnDialog(ask => Press(ask, "OK"));
                // A file and a folder are dropped together, with a single OK.
                Drop(dialog, up, drop);
                Assert.Equal("up", File.ReadAllText(Path.Combine(ftp.Root, "login", "up.txt")));
                Assert.Equal("dropped again", File.ReadAllText(Path.Combine(ftp.Root, "login", "drop", "d.txt")));
                main.Close();
            });
        }

        [Fact]
        public void FavouritesAreAddedJumpedToManagedAndRemoved()
        {
            Directory.CreateDirectory(Path.Combine(ftp.Root, "fav", "one"));
            Directory.CreateDirectory(Path.Combine(ftp.Root, "fav", "two"));
            Run(() =>
            {
                var main = Main();
                var dialog = Connect(main);
                // The server object selected in the combo box is read so that its Favorite list
                // can be checked directly.
                var server = (GarneZo.FtpServer)Field<ImageComboBoxEdit>(dialog, "imageComboBoxEditServers").EditValue;
                var path = Field<ButtonEdit>(dialog, "buttonEditPath");
                foreach (string dir in new[] { "one", "two" })
                {
                    path.Text = "fav/" + dir;
                    PathButton(dialog, "Go");
                    // Each folder is opened with Go and added with Favorite_Plus; Buttons[4] is
                    // then hidden, and it shows again once the list is cleared.
                    PathButton(dialog, "Favorite_Plus");
                }
                Assert.Equal(new[] { "fav/one", "fav/two" }, server.Favorite);
                Assert.False(path.Properties.Buttons[4].Visible);

                PathButton(dialog, "Home");
                PathButton(dialog, "Favorite");
                var menu = Field<DevExpress.XtraBars.PopupMenu>(dialog, "popupMenuFavorite").Control;
                // Favorite pops up a menu of entries; clicking fav/one jumps there and Buttons[5]
                // becomes visible, and Favorite_Minus answered Yes removes it.
                menu.Items.Cast<ToolStripItem>().First(i => i.Text == "fav/one").PerformClick();
                menu.Close();
                Pump();
                Assert.Equal("fav/one", path.Text);
                Assert.True(path.Properties.Buttons[5].Visible);
                OnDialog(ask => Press(ask, "Yes"));
                PathButton(dialog, "Favorite_Minus");
                Assert.Equal(new[] { "fav/two" }, server.Favorite);

                // AddFavorite is called on the server object itself, making the list fav/two, fav
                // and an empty entry before the manager opens.
                server.AddFavorite("fav");
                server.AddFavorite("");
                OnDialog(manager =>
                {
                    var list = Field<ListBoxControl>(manager, "listBoxControlFavorite");
                    // Index 1 is fav: Up moves it to the top, and the selection stays with it so
                    // two Downs carry it to the end, giving fav/two, "", fav; deleting index 0
                    // then leaves "" and fav.
                    list.SelectedIndex = 1;
                    Press(manager, "Up");
                    Assert.Equal(new[] { "fav", "fav/two", "" }, server.Favorite);
                    Press(manager, "Down");
                    Press(manager, "Down");
                    Assert.Equal(new[] { "fav/two", "", "fav" }, server.Favorite);
                    list.SelectedIndex = 0;
                    Press(manager, "Delete");
                    Assert.Equal(new[] { "", "fav" }, server.Favorite);
                    Press(manager, "Clear all");
                    Press(manager, "Close");
                });
                // The manager opens from the dialog's Favorite Manager item, and Clear all empties
                // the list.
                Click(dialog, "barButtonItemFavoriteManager");
                Assert.Empty(server.Favorite);
                Assert.True(path.Properties.Buttons[4].Visible);
                main.Close();
            });
        }

        [Fact]
        public void AWrongPasswordAndAMissingFileShowTheServersMessage()
        {
            string gone = Path.Combine(Directory.CreateDirectory(Path.Combine(ftp.Root, "err")).FullName, "gone.txt");
            File.WriteAllText(gone, "soon gone");
            Run(() =>
            {
                var main = Main();
                var messages = new System.Collections.Generic.List<string>();
                // The server is stored with a wrong password through Enter's password argument.
                OnDialog(manager => { Enter(manager, "local", "Add", "wrong"); Press(manager, "Close"); });
                Click(main, "barButtonItemFtpOpenFile");
                var dialog = FtpDialog();
                // answer records a message box's text and presses OK; the outer handler queues it
                // again for a second box that appears during the first OK.
                Action<Form> answer = box => { messages.Add(MessageText(box)); Press(box, "OK"); };
                OnDialog(box => { OnDialog(answer); answer(box); });
                Press(dialog, "Connect");
                // The failed login gives two boxes, both starting with the server's 530 reply, and
                // leaves the listing empty.
                Assert.Equal(2, messages.Count(m => m.StartsWith("530 ")));
                Assert.Empty(Rows(dialog));
                messages.Clear();
                OnDialog(manager => { Enter(manager, "local", "Update"); Press(manager, "Close"); });
                Press(dialog, "Servers");
                dialog = Connect(dialog);
                Activate(dialog, "err");
                // gone.txt is deleted after the listing shows it, so the double-click gets a
                // single 550 reply and opens no tab.
                File.Delete(gone);
                OnDialog(answer);
                Activate(dialog, "gone.txt");
                Assert.StartsWith("550 ", messages.Single());
                Assert.Equal(0, main.MdiChildren.Length);

                messages.Clear();
                // With the port set to 1 the connect fails without a server reply, and both boxes
                // show the same connection error.
                OnDialog(manager => { Enter(manager, "local", "Update", port: 1); Press(manager, "Close"); });
                Press(dialog, "Servers");
                OnDialog(box => { OnDialog(answer); answer(box); });
                Press(dialog, "Connect");
                Assert.Equal(Enumerable.Repeat("Unable to connect to the remote server", 2), messages);
                main.Close();
            });
        }
    }
}
