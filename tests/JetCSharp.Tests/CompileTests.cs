/*
 * Drives the main JetC# form through its Compile menu and checks what a build leaves behind: the
 * result text, the output file, the two history files, the launched program, the Options tab
 * settings and the reference dialog. Each test runs its body through Ui.Run, opens the main form
 * with Ui.ShowMain and disposes it at the end of a using block. Handlers for dialogs and message
 * boxes are registered before the action that opens them, because a modal dialog blocks that
 * action until it is closed.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JetCSharp.Properties;
using Xunit;

namespace JetCSharp.Tests
{
    public class CompileTests
    {
        [Fact]
        public void BuildOfAConsoleProgramWritesTheExeAndBothHistories()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    Ui.Menu(form, "menuFileNewConsole");
                    string code = Ui.Find<TextBox>(form, "textBoxCode").Text;
                    // The output file box holds a name relative to the output folder. The exe is
                    // deleted first, so the File.Exists check below can pass only if this build
                    // wrote it.
                    string exe = Path.Combine(Program.GetOutputFolderName(), Ui.Find<TextBox>(form, "textBoxOutputFile").Text);
                    File.Delete(exe);

                    Ui.Menu(form, "menuCompileBuild");

                    Assert.EndsWith("Build finished successfully.", Ui.Find<TextBox>(form, "textBoxResult").Text);
                    Assert.True(File.Exists(exe));
                    // Both history files are expected to hold exactly the built code. The
                    // broken-build test below shows that GetHistoryFileName(true) is the one kept
                    // when a build fails.
                    Assert.Equal(code, File.ReadAllText(Program.GetHistoryFileName()));
                    Assert.Equal(code, File.ReadAllText(Program.GetHistoryFileName(true)));
                }
            });
        }

        [Fact]
        public void BrokenBuildListsItsErrorAndKeepsTheSuccessHistory()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    // Seeds the success history with a marker, so the test can check that a failed
                    // build leaves it untouched.
                    File.WriteAllText(Program.GetHistoryFileName(true), "last good");
                    Ui.Find<TextBox>(form, "textBoxCode").Text = "public class A\r\n{\r\nint x = 1\r\n}";

                    Ui.Menu(form, "menuCompileBuild");

                    string result = Ui.Find<TextBox>(form, "textBoxResult").Text;
                    Assert.Contains("1 Error\r\n- Error CS1519: (4,1) : Unexpected symbol", result);
                    Assert.EndsWith("Build unsuccessful.", result);
                    Assert.Equal("last good", File.ReadAllText(Program.GetHistoryFileName(true)));
                    Assert.Contains("/* 1 Error(s)", File.ReadAllText(Program.GetHistoryFileName()));
                }
            });
        }

        [Fact]
        public void RunStartsTheBuiltProgram()
        {
            Ui.Run(() =>
            {
                // The trace path is absolute and spliced into a verbatim string, so the built
                // program writes "ran" into this fresh folder. `int unused` only draws a warning,
                // so a warning is expected not to stop Run.
                string trace = Path.Combine(Ui.NewFolder(), "ran.txt");
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    Ui.Find<TextBox>(form, "textBoxCode").Text =
                        "public class A { public static void Main() { int unused; System.IO.File.WriteAllText(@\"" + trace + "\", \"ran\"); } }";

                    Ui.Menu(form, "menuCompileRun");

                    // The started program may finish after the menu call returns, so the file is
                    // polled every 100 ms for up to 30 s. If it never appears, ReadAllText throws
                    // and the test fails.
                    var clock = Stopwatch.StartNew();
                    while (!File.Exists(trace) && clock.Elapsed.TotalSeconds < 30)
                    {
                        Thread.Sleep(100);
                    }
                    Assert.Equal("ran", File.ReadAllText(trace));
                }
            });
        }

        [Fact]
        public void OptionsTabReferencesTargetSwitchesAndWarningLevelReachTheBuild()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox result = Ui.Find<TextBox>(form, "textBoxResult");
                    ListBox references = Ui.Find<ListBox>(form, "listBoxReference");
                    // This code has three obstacles: it needs the unsafe switch (CS0227), it needs
                    // a System.Drawing reference (CS0234), and its unused `int x` gives warning
                    // CS0168. The builds below clear them one at a time.
                    Ui.Find<TextBox>(form, "textBoxCode").Text =
                        "public class A { unsafe static void B() { int x; } System.Drawing.Point p; }";
                    // Tab index 1 holds the options. Choosing target index 2 is expected to change
                    // the output file extension to .dll.
                    Ui.Find<TabControl>(form, "tabControlJetCSharp").SelectedIndex = 1;
                    Ui.Find<ComboBox>(form, "comboBoxTarget").SelectedIndex = 2;
                    Assert.EndsWith(".dll", Ui.Find<TextBox>(form, "textBoxOutputFile").Text);

                    Ui.Menu(form, "menuCompileBuild");
                    Assert.Contains("CS0227", result.Text);

                    Ui.Find<CheckBox>(form, "checkBoxUnsafe").Checked = true;
                    Ui.Menu(form, "menuCompileBuild");
                    Assert.Contains("CS0234", result.Text);

                    // Registered before buttonRefAdd is clicked, because the add-reference dialog
                    // is modal. The handler fills in the name and confirms it.
                    Ui.Answer<FormReferenceAdd>(dialog =>
                    {
                        Ui.Find<TextBox>(dialog, "textBoxReference").Text = "System.Drawing.dll";
                        Ui.Click(dialog, "buttonAdd");
                    });
                    Ui.Click(form, "buttonRefAdd");
                    Ui.Menu(form, "menuCompileBuild");
                    Assert.Contains("- Warning CS0168", result.Text);
                    Assert.EndsWith("Build finished successfully.", result.Text);

                    // Warning level index 0 is expected to drop CS0168 from the report. The build
                    // must still write the .dll named in the output box.
                    Ui.Find<ComboBox>(form, "comboBoxWarningLevel").SelectedIndex = 0;
                    Ui.Menu(form, "menuCompileBuild");
                    Assert.DoesNotContain("CS0168", result.Text);
                    Assert.True(File.Exists(Path.Combine(Program.GetOutputFolderName(), Ui.Find<TextBox>(form, "textBoxOutputFile").Text)));

                    // The first remove deletes the selected entry. The second runs with nothing
                    // selected and is expected to raise one message box with an empty title, which
                    // gives ";".
                    references.SelectedItem = "System.Drawing.dll";
                    Ui.Click(form, "buttonRefRemove");
                    Assert.DoesNotContain("System.Drawing.dll", references.Items.Cast<string>());
                    var titles = Ui.AnswerMessage("OK");
                    Ui.Click(form, "buttonRefRemove");
                    Assert.Equal(";", titles());
                }
            });
        }

        [Fact]
        public void AnEmptyReferenceIsRefused()
        {
            Ui.Run(() =>
            {
                // The dialog is built directly and answered from inside its own ShowDialog.
                // `refused` joins the titles of the boxes raised by the empty-name click with the
                // DialogResult at that moment. "None" shows the dialog stayed open until the
                // second, valid click closed it with OK.
                var dialog = new FormReferenceAdd();
                string refused = null;
                Ui.Answer<FormReferenceAdd>(d =>
                {
                    var titles = Ui.AnswerMessage("OK");
                    Ui.Click(d, "buttonAdd");
                    refused = titles() + d.DialogResult;
                    Ui.Find<TextBox>(d, "textBoxReference").Text = "System.Data.dll";
                    Ui.Click(d, "buttonAdd");
                });
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal("enter reference;None", refused);
                Assert.Equal("System.Data.dll", dialog.GetReference);
            });
        }
    }
}
