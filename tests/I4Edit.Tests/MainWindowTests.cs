/*
 * Drives the MDI main window through the UiTest helpers. It opens a new editor tab, types into it,
 * and checks that splitting a line repaints the moved text. It then exits and checks that the
 * editor file and the window position were saved.
 */
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using SyneTro;
using Xunit;

namespace I4Edit.Tests
{
    public class MainWindowTests : UiTest
    {
        [Fact]
        public void NewFileOpensATabToTypeInAndExitWritesTheSettings()
        {
            Run(() =>
            {
                var main = new XtraFormMdiMain();
                main.Show();
                Pump();
                Click(main, "barButtonItemNewFile");
                var editor = (XtraFormI4Editor)main.ActiveMdiChild;
                Assert.StartsWith(StringLib.New_File_Title + " ", editor.Text);
                editor.I4Edit.SelectedView.TypeText("hello\nworld");
                var painted = new System.Collections.Generic.List<Rectangle>();
                // The handler is attached after typing, so only the repaints caused by Enter are
                // recorded.
                editor.I4Edit.TextArea.Invalidated += (s, e) => painted.Add(e.InvalidRect);
                // Offset 2 lies between "he" and "llo", so Enter splits the first line.
                editor.I4Edit.Caret.Offset = 2;
                EditJobsTests.Type(editor.I4Edit, "\r");
                Assert.Equal("he\nllo\nworld", editor.I4Edit.Document.Text);
                // The last character moves down one line, so its new position must fall inside a
                // repainted rectangle.
                Assert.Contains(painted, r => r.Contains(editor.I4Edit.TextArea.GetPositionFromCharIndex(editor.I4Edit.Document.Length - 1)));

                // The handler is set before Exit, so the dialog that Exit opens is answered with
                // No.
                OnDialog(ask => Press(ask, "No"));
                Click(main, "barButtonItemExit");
                Assert.True(main.IsDisposed);
            });
            Assert.Contains("Editor.bin", Directory.GetFiles(Home, "*", SearchOption.AllDirectories).Select(Path.GetFileName));
            // Mono keeps one user.config for the whole process, so the saved window position is read back from it.
            var settings = (ApplicationSettingsBase)typeof(XtraFormMdiMain).Assembly.GetType("I4Edit.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.Reload();
            Assert.NotEqual(Rectangle.Empty, (Rectangle)settings["WindowPosition"]);
        }
    }
}
