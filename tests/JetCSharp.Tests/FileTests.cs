/*
 * Exercises the File menu and the closing of the main form. Covered are the save prompt raised by
 * New, Open and Exit, the console and Windows templates, saving to and reopening files in fresh
 * folders, a save that fails, and the window size written to settings. Message boxes and file
 * dialogs are answered by handlers registered before the menu command that raises them. The string
 * returned by titles() is compared against the expected box titles, each followed by ';'.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JetCSharp.Properties;
using Xunit;

namespace JetCSharp.Tests
{
    public class FileTests
    {
        [Fact]
        public void NewAsksToSaveAndCancelKeepsTheDocument()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    code.Text = "class A {}";
                    // Editing the code is expected to show the changed marker, which is what makes
                    // New ask about saving.
                    Assert.True(Ui.Find<Label>(form, "labelIsChanged").Visible);

                    // Cancel on the "Unsaved file" prompt must leave the text and the changed
                    // marker as they were.
                    var titles = Ui.AnswerMessage("Cancel");
                    Ui.Menu(form, "menuFileNew");
                    Assert.Equal("Unsaved file;", titles());
                    Assert.Equal("class A {}", code.Text);
                    Assert.True(Ui.Find<Label>(form, "labelIsChanged").Visible);

                    // "No" discards the edits. The new document is expected to be named
                    // Untitled-2, to be unmarked, and to have Run disabled because its code is
                    // empty.
                    Ui.AnswerMessage("No");
                    Ui.Menu(form, "menuFileNew");
                    Assert.Equal("", code.Text);
                    Assert.Equal("Untitled-2", Ui.Find<TextBox>(form, "textBoxFile").Text);
                    Assert.False(Ui.Find<Label>(form, "labelIsChanged").Visible);
                    Assert.False(Ui.Find<Button>(form, "buttonRun").Enabled);
                }
            });
        }

        [Fact]
        public void NewConsoleApplicationSetsTheConsoleTemplateAndOptions()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    // The target is switched to index 2 first, so the test can see the console
                    // template set it back to EXE.
                    Ui.Find<ComboBox>(form, "comboBoxTarget").SelectedIndex = 2;
                    Ui.Menu(form, "menuFileNewConsole");

                    Assert.Contains("public static void Main()", Ui.Find<TextBox>(form, "textBoxCode").Text);
                    Assert.Equal("EXE", Ui.Find<ComboBox>(form, "comboBoxTarget").Text);
                    Assert.Equal("Untitled-2.exe", Ui.Find<TextBox>(form, "textBoxOutputFile").Text);
                    // The console template is expected to bring exactly two references with it.
                    Assert.Equal(2, Ui.Find<ListBox>(form, "listBoxReference").Items.Count);
                    Assert.True(Ui.Find<Label>(form, "labelIsChanged").Visible);
                }
            });
        }

        [Fact]
        public void NewWindowsApplicationBuilds()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    Ui.Menu(form, "menuFileNewWindows");

                    Assert.Equal("WinEXE", Ui.Find<ComboBox>(form, "comboBoxTarget").Text);
                    Assert.Contains("System.Windows.Forms.dll", Ui.Find<ListBox>(form, "listBoxReference").Items.Cast<string>());
                    // Builds the template as it is, showing that the WinEXE target and the
                    // System.Windows.Forms reference are enough to compile it.
                    Ui.Menu(form, "menuCompileBuild");
                    Assert.EndsWith("Build finished successfully.", Ui.Find<TextBox>(form, "textBoxResult").Text);
                }
            });
        }

        [Fact]
        public void SavedFileIsReadBackByOpenAndSaveAsWritesAnother()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                // Both paths sit in a fresh folder, so earlier runs cannot leave files here.
                string first = Path.Combine(folder, "First.cs"), second = Path.Combine(folder, "Second.cs");
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    code.Text = "class First {}";
                    // Saving an untitled document goes through a file dialog, answered here with
                    // the path. The output file is then expected beside the source, with the name
                    // First.exe.
                    Ui.AnswerFile(first);
                    Ui.Menu(form, "menuFileSave");
                    Assert.Equal("class First {}", File.ReadAllText(first));
                    Assert.Equal(first, Ui.Find<TextBox>(form, "textBoxFile").Text);
                    Assert.Equal(Path.Combine(folder, "First.exe"), Ui.Find<TextBox>(form, "textBoxOutputFile").Text);

                    code.Text = "class Second {}";
                    Ui.AnswerFile(second);
                    // Save As writes the current text to the new path. The first file must keep
                    // its old content.
                    Ui.Menu(form, "menuFileSaveAs");
                    Assert.Equal("class Second {}", File.ReadAllText(second));
                    Assert.Equal("class First {}", File.ReadAllText(first));

                    // Opening the first file is expected to load its text, take its path and clear
                    // the changed marker.
                    Ui.AnswerFile(first);
                    Ui.Menu(form, "menuFileOpen");
                    Assert.Equal("class First {}", code.Text);
                    Assert.Equal(first, Ui.Find<TextBox>(form, "textBoxFile").Text);
                    Assert.False(Ui.Find<Label>(form, "labelIsChanged").Visible);
                }
            });
        }

        [Fact]
        public void ACancelledOrFailedSaveKeepsTheUnsavedDocument()
        {
            Ui.Run(() =>
            {
                string source = Path.Combine(Ui.NewFolder(), "App.cs");
                File.WriteAllText(source, "class App {}");
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    code.Text = "class A {}";
                    bool opened = false;
                    System.IDisposable open = null;
                    // First step: "Yes" to the save prompt, then Cancel on the save dialog. The
                    // inner handler would catch any other DialogForm, which would mean Open went
                    // on to its file dialog. It excludes the save dialog itself through `f !=
                    // save`. `opened` staying false shows that a cancelled save stops Open.
                    Ui.AnswerMessage("Yes");
                    Ui.Answer(f => f.GetType().Name == "DialogForm", save =>
                    {
                        open = Ui.Answer(f => f.GetType().Name == "DialogForm" && f != save, f =>
                        {
                            opened = true;
                            f.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
                        });
                        save.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
                    });
                    Ui.Menu(form, "menuFileOpen");
                    // The inner registration is disposed once Open has returned, so it cannot
                    // answer a dialog in the next step.
                    open.Dispose();
                    Assert.False(opened);
                    Assert.Equal("class A {}", code.Text);

                    // "No" to the save prompt, then the file is opened, so the document now has a
                    // path. Replacing that file with a folder makes the later save to it fail.
                    Ui.AnswerMessage("No");
                    Ui.AnswerFile(source);
                    Ui.Menu(form, "menuFileOpen");
                    // The file turns into a folder, which cannot be written.
                    File.Delete(source);
                    Directory.CreateDirectory(source);
                    code.Text = "class B {}";
                    // "Yes" chooses to save and "OK" dismisses the error box. The titles expected
                    // are the prompt and then "Error", and the edited text and changed marker must
                    // survive.
                    var titles = Ui.AnswerMessage("Yes", "OK");
                    Ui.Menu(form, "menuFileNew");
                    Assert.Equal("Unsaved file;Error;", titles());
                    Assert.Equal("class B {}", code.Text);
                    Assert.True(Ui.Find<Label>(form, "labelIsChanged").Visible);
                }
            });
        }

        [Fact]
        public void SavedDocumentIsSavedAgainAndBuiltBesideItsSource()
        {
            Ui.Run(() =>
            {
                string folder = Ui.NewFolder();
                string source = Path.Combine(folder, "App.cs");
                File.WriteAllText(source, "public class App { public static void Main() { } }");
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    // The document opened here already has a path. Build is expected to save it
                    // there first (the source then contains WriteLine), clear the changed marker,
                    // and write App.exe in the same folder.
                    Ui.AnswerFile(source);
                    Ui.Menu(form, "menuFileOpen");
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    code.Text = code.Text.Replace("{ }", "{ System.Console.WriteLine(); }");

                    Ui.Menu(form, "menuCompileBuild");

                    Assert.Contains("WriteLine", File.ReadAllText(source));
                    Assert.False(Ui.Find<Label>(form, "labelIsChanged").Visible);
                    Assert.True(File.Exists(Path.Combine(folder, "App.exe")));
                }
            });
        }

        [Fact]
        public void ClosingAsksToSaveAndSavesTheLayout()
        {
            Ui.Run(() =>
            {
                // The form is not in a using block because Exit itself is expected to close and
                // dispose it, which IsDisposed checks.
                FormJetCSharp form = Ui.ShowMain();
                Ui.Find<TextBox>(form, "textBoxCode").Text = "class A {}";
                // The size is set so that it can be compared with the value saved in settings on
                // close.
                form.Size = new Size(700, 520);

                // Cancel on the save prompt must keep the form open.
                Ui.AnswerMessage("Cancel");
                Ui.Menu(form, "menuExit");
                Assert.False(form.IsDisposed);

                // "No" closes without saving. Settings.Default.Size is then expected to hold 700 ×
                // 520.
                Ui.AnswerMessage("No");
                Ui.Menu(form, "menuExit");
                Assert.True(form.IsDisposed);
                Assert.Equal(new Size(700, 520), Settings.Default.Size);
            });
        }
    }
}
