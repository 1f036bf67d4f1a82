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
                editor.I4Edit.SelectedView.TypeText("hello");
                Assert.Equal("hello", editor.I4Edit.Document.Text);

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
