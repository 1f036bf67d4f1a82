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
            var written = Directory.GetFiles(Home, "*", SearchOption.AllDirectories).Select(Path.GetFileName).ToList();
            Assert.Contains("user.config", written);
            Assert.Contains("Editor.bin", written);
        }
    }
}
