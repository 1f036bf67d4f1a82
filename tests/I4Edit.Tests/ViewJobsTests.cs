using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SyneTro;
using Xunit;

namespace I4Edit.Tests
{
    public class ViewJobsTests : UiTest
    {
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
            for (int t = 0; t < ms; t += 50) Pump(5);
        }

        /// <summary>Holds Ctrl down as Mono's X11 keyboard state sees it, as a user's key press sets it.</summary>
        static void HoldControl(bool down)
        {
            var x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            var keyboard = x11.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var table = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            table[0x11] = (byte)(down ? 0x80 : 0);
        }

        static void Wheel(XtraFormI4Editor editor, int delta)
        {
            typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(editor.I4Edit.TextArea, new object[] { new MouseEventArgs(MouseButtons.None, 0, 5, 5, delta) });
        }

        /// <summary>Picks a size in the font dialog that the button opens.</summary>
        static void PickSize(Form set, string button, string size)
        {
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
                Assert.Equal(14f, editor.I4Edit.Font.Size);
                Assert.Equal(12f, editor.I4Edit.ColumnModeFont.Size);

                HoldControl(true);
                try { Wheel(editor, 120); Wheel(editor, 120); } finally { HoldControl(false); }
                Wait(600);
                Assert.Equal(16f, editor.I4Edit.Font.Size);
                Click(main, "barButtonItemExit");
            });
            Run(() =>
            {
                var main = Start();
                var editor = NewFile(main);
                Assert.Equal(16f, editor.I4Edit.Font.Size);
                HoldControl(true);
                try { for (int i = 0; i < 15; i++) Wheel(editor, -120); } finally { HoldControl(false); }
                Wait(600);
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
                Assert.True(editor.LineNumberMarginVisible);
                Assert.False(editor.WhitespaceSpacesVisible || editor.WhitespaceTabsVisible || editor.WhitespaceLineEndsVisible);
                foreach (var item in new[] { "barButtonItemShowLineNumber", "barButtonItemShowSpace", "barButtonItemShowTab", "barButtonItemShowEndOfLine", "barButtonItemShowIndentationGuides" })
                    Click(main, item);
                Field<DevExpress.XtraBars.BarEditItem>(main, "barEditItemIndentGuideLineColor").EditValue = System.Drawing.Color.Red;
                foreach (var shown in new[] { editor, NewFile(main).I4Edit })
                {
                    Assert.False(shown.LineNumberMarginVisible || shown.IndentationGuidesVisible);
                    Assert.True(shown.WhitespaceSpacesVisible && shown.WhitespaceTabsVisible && shown.WhitespaceLineEndsVisible);
                    Assert.Equal(System.Drawing.Color.Red, shown.RendererResolved.IndentationGuideColor);
                }
                Click(main, "barButtonItemShowSpace");
                Assert.False(((XtraFormI4Editor)main.ActiveMdiChild).I4Edit.WhitespaceSpacesVisible);
                main.Close();
            });
        }
    }
}
