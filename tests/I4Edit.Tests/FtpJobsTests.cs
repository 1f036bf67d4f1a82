using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyneTro;
using Xunit;

namespace I4Edit.Tests
{
    public class FtpJobsTests : UiTest, IClassFixture<FtpServerFixture>
    {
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
        private void Enter(Form manager, string caption, string button, string password = "secret")
        {
            Field<TextEdit>(manager, "textEditCaption").Text = caption;
            Field<TextEdit>(manager, "textEditHost").Text = "127.0.0.1";
            Field<SpinEdit>(manager, "spinEditPort").EditValue = ftp.Port;
            Field<TextEdit>(manager, "textEditUserName").Text = "tester";
            Field<TextBox>(manager, "textBoxPassword").Text = password;
            Press(manager, button);
        }

        private static XtraFormFtpOpen FtpDialog() => Application.OpenForms.OfType<XtraFormFtpOpen>().Single();

        private static string[] Servers(XtraFormFtpOpen dialog) =>
            Field<ImageComboBoxEdit>(dialog, "imageComboBoxEditServers").Properties.Items.Select(i => i.ToString()).ToArray();

        [Fact]
        public void ServerManagerOpensByItselfAddsEditsDeletesAndKeepsTheList()
        {
            Run(() =>
            {
                var main = Main();
                OnDialog(manager =>
                {
                    Enter(manager, "one", "Add");
                    Enter(manager, "two", "Add");
                    Enter(manager, "deux", "Update");
                    var list = Field<ListBoxControl>(manager, "listBoxControlServers");
                    list.SelectedIndex = 0;
                    Press(manager, "Delete");
                    Press(manager, "Close");
                });
                Click(main, "barButtonItemFtpOpenFile");
                Assert.Equal(new[] { $"deux [127.0.0.1:{ftp.Port}]" }, Servers(FtpDialog()));
                FtpDialog().Close();
                main.Close();
                Pump();

                main = Main();
                Click(main, "barButtonItemFtpOpenFile");
                Assert.Equal(new[] { $"deux [127.0.0.1:{ftp.Port}]" }, Servers(FtpDialog()));
                main.Close();
            });
        }
    }
}
