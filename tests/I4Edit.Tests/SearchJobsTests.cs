using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyneTro;
using Xunit;
using static I4Edit.Tests.EditJobsTests;

namespace I4Edit.Tests
{
    public class SearchJobsTests : UiTest
    {
        static T Open<T>(I4EditComponent edit, Keys keys) where T : Form
        {
            Key(edit, keys);
            return Application.OpenForms.OfType<T>().Single(f => f.Visible);
        }

        /// <summary>Answers the next message box with OK and hands back its text.</summary>
        static System.Func<string> AnswerOk()
        {
            string text = null;
            OnDialog(box => { text = MessageText(box); Press(box, "OK"); });
            return () => text;
        }

        static string Status(Form main) => Field<DevExpress.XtraBars.BarItem>(main, "barStaticItemStatus").Caption;

        [Fact]
        public void FindDialogMarksAnEmptyInputCountsFindsAndKeepsItsHistory()
        {
            Run(() =>
            {
                var main = Start(out var edit, "one two One\ntwo one");
                edit.Caret.Offset = 0;
                var find = Open<XtraFormEditorFind>(edit, Keys.Control | Keys.F);
                var what = Field<MemoEdit>(find, "memoEditFindText");
                var marks = Field<DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider>(find, "dxErrorProvider");
                Assert.Equal("one", what.Text);
                what.Text = "";
                Press(find, "Search");
                Assert.Equal(StringLib.Req_input, marks.GetError(what));
                what.Text = "zzz";
                Assert.Equal("", marks.GetError(what));
                var message = AnswerOk();
                Press(find, "Search");
                Assert.Equal(StringLib.Error_Not_Found_String, message());
                what.Text = "one";
                message = AnswerOk();
                Press(find, "Count");
                Assert.Equal(StringLib.Find_result, message());
                Press(find, "Search");
                Assert.True(find.IsDisposed);
                Assert.Equal(0, edit.SelectedView.Selection.FirstOffset);
                Assert.Equal("one", edit.SelectedView.SelectedText);

                edit.Caret.Offset = 0;
                find = Open<XtraFormEditorFind>(edit, Keys.Control | Keys.F);
                Field<MemoEdit>(find, "memoEditFindText").Text = "";
                Field<SimpleButton>(find, "simpleButtonFindHistory").PerformClick();
                var history = Field<DevExpress.XtraBars.PopupMenu>(find, "popupMenuFindHistory");
                Assert.Equal(2, history.ItemLinks.Count);
                history.ItemLinks.Single(l => l.Item.Caption.EndsWith("]zzz")).Item.PerformClick();
                Assert.Equal("zzz", Field<MemoEdit>(find, "memoEditFindText").Text);
            });
        }
    }
}
