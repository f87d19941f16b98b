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
            // Mono's file dialogs open on the desktop folder when they have no last folder.
            Directory.CreateDirectory(Path.Combine(home, "desktop"));
            Directory.CreateDirectory(Path.Combine(home, "config"));
            File.WriteAllText(Path.Combine(home, "config", "user-dirs.dirs"), "XDG_DESKTOP_DIR=\"" + Path.Combine(home, "desktop") + "\"\n");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            // The output folder is made by the program's first start, which only one test runs.
            Directory.CreateDirectory(Program.GetOutputFolderName());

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
            if (!done.Wait(TimeSpan.FromMinutes(1)))
            {
                throw new TimeoutException("A window was left open.");
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Once a window that match picks is open, act answers it from within its modal loop;
        /// disposing the result stops waiting for it.
        /// </summary>
        public static IDisposable Answer(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            Form seen = null;
            timer.Tick += (sender, e) =>
            {
                // A window is answered once it has stood open for a whole tick, when its own
                // opening work is done.
                Form form = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Visible && match(f));
                if (form != null && form == seen)
                {
                    timer.Dispose();
                    act(form);
                }
                seen = form;
            };
            timer.Start();
            return timer;
        }

        public static void Answer<T>(Action<T> act) where T : Form
        {
            Answer(f => f is T, f => act((T)f));
        }

        /// <summary>
        /// Answers the next message boxes, one button each in turn; returns a reader of their titles.
        /// </summary>
        public static Func<string> AnswerMessage(params string[] buttons)
        {
            string titles = "";
            Form previous = null;
            Action<int> next = null;
            next = i => Answer(f => f.GetType().Name == "MessageBoxForm" && f != previous, f =>
            {
                titles += f.Text + ";";
                previous = f;
                f.Controls.OfType<Button>().Single(b => b.Text == buttons[i]).PerformClick();
                if (i + 1 < buttons.Length)
                {
                    next(i + 1);
                }
            });
            next(0);
            return () => titles;
        }

        /// <summary>
        /// Answers the next open or save dialog with a path typed into its file name box.
        /// </summary>
        public static void AnswerFile(string path)
        {
            Answer(f => f.GetType().Name == "DialogForm", f =>
            {
                Label label = f.Controls.OfType<Label>().Single(l => l.Text == "File name:");
                f.Controls.OfType<ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = path;
                f.Controls.OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        public static FormJetCSharp ShowMain()
        {
            var form = new FormJetCSharp();
            form.Show();
            return form;
        }

        /// <summary>
        /// A new folder for the files of one test.
        /// </summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "JetCSharp.Tests", "files", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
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
            MenuItem(form.MainMenuStrip.Items, name).PerformClick();
        }

        static ToolStripMenuItem MenuItem(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                ToolStripMenuItem found = (item.Name == name) ? item : MenuItem(item.DropDownItems, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
