/*
 * Checks the library and history round trips through the main window and its dialogs. Each
 * Ui.Answer is registered before the menu click or call that opens its dialog, because that call
 * stays in the dialog's modal loop until the answer closes it.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZalsaRix.Forms;

namespace JetCSharp.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void CodeAddedToTheLibraryUnderANameIsInsertedAgain()
        {
            Ui.Run(() =>
            {
                string stored = Path.Combine(Program.GetLibraryFolderName(), "Greeting.cs");
                // Removing any earlier copy means the later read shows only what this run stored.
                File.Delete(stored);
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    code.Text = "class Greeting {}";
                    Ui.Answer<FormInputBox>(box =>
                    {
                        Ui.Find<TextBox>(box, "textBoxInput").Text = "Greeting";
                        Ui.Click(box, "buttonOK");
                    });
                    Ui.Menu(form, "menuLibraryAdd");
                    Assert.Equal("class Greeting {}", File.ReadAllText(stored));

                    code.Text = "//";
                    // The caret goes after the two slashes, so the insert lands there: 2 plus the
                    // 17 inserted characters leaves the caret at 19, which is the new text length.
                    code.Select(2, 0);
                    Ui.Answer<FormLibrary>(library =>
                    {
                        Ui.Find<ListBox>(library, "listBoxCode").SelectedItem = "Greeting";
                        Ui.Click(library, "buttonInsert");
                    });
                    Ui.Menu(form, "menuLibraryLibrary");
                    Assert.Equal("//class Greeting {}", code.Text);
                    Assert.Equal(code.Text.Length, code.SelectionStart);
                }
            });
        }

        [Fact]
        public void CancelledNameStoresNothing()
        {
            Ui.Run(() =>
            {
                // Files are counted first, so a cancelled name must leave the count unchanged,
                // whatever earlier tests stored.
                int stored = Directory.GetFiles(Program.GetLibraryFolderName()).Length;
                Ui.Answer<FormInputBox>(box =>
                {
                    Ui.Find<TextBox>(box, "textBoxInput").Text = "Never";
                    Ui.Click(box, "buttonCancel");
                });
                FormLibrary.AddLibrary("class Never {}");
                Assert.Equal(stored, Directory.GetFiles(Program.GetLibraryFolderName()).Length);
            });
        }

        [Fact]
        public void HistoryInsertsTheLastCompiledCode()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    code.Text = "public class Last { public static void Main() { } }";
                    // The build is what makes this code the history's last compiled entry.
                    Ui.Menu(form, "menuCompileBuild");

                    // Emptying the box means the next assert can pass only through the history
                    // insert.
                    code.Text = "";
                    Ui.Answer<FormHistory>(history =>
                    {
                        Ui.Find<ListBox>(history, "listBoxCode").SelectedItem = "Last compiled code";
                        Ui.Click(history, "buttonInsert");
                    });
                    Ui.Menu(form, "menuToolsHistory");
                    Assert.Equal("public class Last { public static void Main() { } }", code.Text);
                }
            });
        }
    }
}
