using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace I4Edit.Tests
{
    /// <summary>
    /// Drives the real forms as a user does: on an STA thread of their own (as Main runs them),
    /// through the menu items, with modal dialogs answered when they open. Each test gets its own
    /// data folders, so settings and history start empty.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected readonly string Home = Path.Combine(Path.GetTempPath(), "i4edit-test-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The program reads its language files beside Application.StartupPath, which is the test
        /// host's folder here: the built ones are linked there.
        /// </summary>
        static UiTest()
        {
            // Mono's file dialogs remember the folders of an earlier run here; those folders are gone.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
            var languages = Path.Combine(Application.StartupPath, "Languages");
            if (!Directory.Exists(languages))
                System.Diagnostics.Process.Start("ln", "-sfn \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages") + "\" \"" + languages + "\"").WaitForExit();
        }

        protected UiTest()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
        }

        public virtual void Dispose()
        {
            try { Directory.Delete(Home, true); } catch (IOException) { }
        }

        /// <summary>Runs the body on a new STA thread, closes what it left open, and rethrows what it threw.</summary>
        protected static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally { foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose(); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(3)))
            {
                thread.Abort();
                thread.Join(TimeSpan.FromSeconds(10));
                throw new TimeoutException("the UI did not finish");
            }
            if (error != null) throw new Exception("UI thread failed", error);
        }

        /// <summary>Lets the forms handle what is queued for them.</summary>
        protected static void Pump(int times = 5)
        {
            for (int i = 0; i < times; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>Hands a window message (key, character, mouse button, wheel) to the control, as the message loop dispatches it.</summary>
        protected static void Send(Control control, int msg, int wParam, int lParam) =>
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { Message.Create(control.Handle, msg, (IntPtr)wParam, (IntPtr)lParam) });

        /// <summary>Presses keys in the control as a user does: its ProcessCmdKey, from which shortcuts pass up to the forms that hold it.</summary>
        protected static void Key(Control control, Keys keys)
        {
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new Message(), keys });
            Pump();
        }

        /// <summary>Presses keys in the editor's text box, as a user does; shortcuts reach the main menu from there.</summary>
        protected static void Key(SyneTro.I4EditComponent edit, Keys keys) => Key(edit.TextArea, keys);

        /// <summary>A private field of a form, such as a menu item or a control.</summary>
        protected static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>Clicks a menu or toolbar item of the form, as a user does.</summary>
        protected static void Click(object form, string item)
        {
            Field<DevExpress.XtraBars.BarItem>(form, item).PerformClick();
            Pump();
        }

        /// <summary>
        /// Answers the next dialog that opens (a form that was not open before), then lets the
        /// caller's modal call return.
        /// </summary>
        protected static void OnDialog(Action<Form> answer)
        {
            var open = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !open.Contains(f) && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>Presses the dialog's button with this text.</summary>
        protected static void Press(Form dialog, string text)
        {
            var button = All(dialog).OfType<ButtonBase>().First(b => b.Text.Replace("&", "") == text);
            ((Button)button).PerformClick();
        }

        /// <summary>The text of a message box (Mono draws it, so it is no control's Text).</summary>
        protected static string MessageText(Form box) =>
            box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) as string;

        protected static Control[] All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
    }
}
