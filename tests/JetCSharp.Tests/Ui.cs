using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace JetCSharp.Tests
{
    /// <summary>
    /// Runs every test body on one window thread, as the program runs its windows, with its data
    /// in a folder of its own and stubs/ on PATH; answers the dialogs a body opens.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        public static readonly string Root;

        static Ui()
        {
            Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(Root, "stubs")))
            {
                Root = Path.GetDirectoryName(Root.TrimEnd('/'));
            }
            string home = Path.Combine(Path.GetTempPath(), "JetCSharp.Tests");
            if (Directory.Exists(home))
            {
                Directory.Delete(home, true);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));

            var thread = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            if (!done.Wait(TimeSpan.FromMinutes(2)))
            {
                throw new TimeoutException("A window was left open.");
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Once a window that match picks is open, act answers it from within its modal loop.
        /// </summary>
        public static void Answer(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        public static void Answer<T>(Action<T> act) where T : Form
        {
            Answer(f => f is T, f => act((T)f));
        }

        /// <summary>
        /// Answers the next message box with the button of that text; returns a reader of its title.
        /// </summary>
        public static Func<string> AnswerMessage(string button)
        {
            string title = null;
            Answer(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                title = f.Text;
                f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            });
            return () => title;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        public static void Menu(Form form, string name)
        {
            form.MainMenuStrip.Items.Find(name, true).Single().PerformClick();
        }
    }
}
