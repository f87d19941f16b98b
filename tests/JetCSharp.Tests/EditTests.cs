/*
 * Exercises the Edit menu and the Find dialog against the main form's code box. Covered are
 * clipboard commands, Delete, Clear and Select All, the handling of selections spanning several
 * lines, and stepping through search matches. Each test sets the box's Text and selection
 * directly, invokes a menu item, and reads back the text, the selection or the clipboard.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JetCSharp.Tests
{
    public class EditTests
    {
        [Fact]
        public void CutCopyPasteDeleteSelectAllAndClear()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    code.Text = "one two three";
                    // Select(4, 4) picks "two " out of "one two three". Cutting it leaves "one
                    // three" with the caret at 4, where the cut began.
                    code.Select(4, 4);
                    Ui.Menu(form, "menuEditCut");
                    Assert.Equal("one three", code.Text);
                    Assert.Equal(4, code.SelectionStart);

                    // The caret is placed at the end (index 9), so pasting the cut "two " appends
                    // it and leaves the caret at the new end.
                    code.Select(code.Text.Length, 0);
                    Ui.Menu(form, "menuEditPaste");
                    Assert.Equal("one threetwo ", code.Text);
                    Assert.Equal(code.Text.Length, code.SelectionStart);

                    code.Select(0, 3);
                    Ui.Menu(form, "menuEditCopy");
                    Assert.Equal("one", Clipboard.GetText());
                    // Delete removes the three selected characters "one", leaving " threetwo ".
                    Ui.Menu(form, "menuEditDelete");
                    Assert.Equal(" threetwo ", code.Text);

                    Ui.Menu(form, "menuEditSelectAll");
                    Assert.Equal(code.Text, code.SelectedText);

                    // With the code box emptied, the Run button is expected to be disabled.
                    Ui.Menu(form, "menuEditClear");
                    Assert.Equal("", code.Text);
                    Assert.False(Ui.Find<Button>(form, "buttonRun").Enabled);

                    Ui.Find<TextBox>(form, "textBoxResult").Text = "result";
                    Ui.Menu(form, "menuEditClearResult");
                    Assert.Equal("", Ui.Find<TextBox>(form, "textBoxResult").Text);
                }
            });
        }

        [Fact]
        public void EditAndInsertActOnExactlyASelectionOfSeveralLines()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    code.Text = "int a;\r\nint b;\r\nint c;";
                    // Each "int x;\r\n" line is 8 characters long, so a length of 16 covers the
                    // first two lines with their line breaks. Only "int c;" is left.
                    code.Select(0, 16);
                    Ui.Menu(form, "menuEditDelete");
                    Assert.Equal("int c;", code.Text);

                    code.Text = "int a;\r\nint b;\r\nint c;";
                    code.SelectAll();
                    // Block is expected to put the braces on lines of their own around the
                    // selection.
                    Ui.Menu(form, "menuInsertBlock");
                    Assert.Equal("{\r\nint a;\r\nint b;\r\nint c;\r\n}", code.Text);

                    // Forty lines, taller than the box, added a line at a time as New As does.
                    string page = "";
                    code.Text = "";
                    for (int line = 0; line < 40; line++)
                    {
                        page += "int a" + line + ";\r\n";
                        code.Text += "int a" + line + ";\r\n";
                    }
                    code.SelectAll();
                    Ui.Menu(form, "menuInsertComment");
                    Assert.Equal("/*" + page + "*/", code.Text);

                    code.SelectAll();
                    Ui.Menu(form, "menuEditCut");
                    Assert.Equal("", code.Text);
                    // The first paste restores the commented page. The second, made over a full
                    // selection, is expected to leave two copies back to back.
                    Ui.Menu(form, "menuEditPaste");
                    code.SelectAll();
                    Ui.Menu(form, "menuEditPaste");
                    Assert.Equal("/*" + page + "*//*" + page + "*/", code.Text);

                    code.SelectAll();
                    Ui.Menu(form, "menuEditDelete");
                    Assert.Equal("", code.Text);

                    // Clear is expected to empty the box even when everything is selected.
                    code.Text = page;
                    code.SelectAll();
                    Ui.Menu(form, "menuEditClear");
                    Assert.Equal("", code.Text);
                }
            });
        }

        [Fact]
        public void FindSelectsEachMatchInTurnAndStartsAgain()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    TextBox code = Ui.Find<TextBox>(form, "textBoxCode");
                    // "int" occurs at 0 and 7, so the first two Find Next clicks are expected to
                    // land there in order.
                    code.Text = "int a; int b;";
                    Ui.Menu(form, "menuEditFind");
                    FormSearch search = Application.OpenForms.OfType<FormSearch>().Single();
                    Ui.Find<TextBox>(search, "textBoxFind").Text = "int";

                    Ui.Click(search, "buttonFindNext");
                    Assert.Equal(0, code.SelectionStart);
                    Ui.Click(search, "buttonFindNext");
                    Assert.Equal(7, code.SelectionStart);
                    Assert.Equal("int", code.SelectedText);

                    // Assigning Text moves the caret back to 0, so the next match expected is the
                    // new one at the start. The text is now "int c; int a; int b;", with matches
                    // at 0, 7 and 14.
                    code.Text = "int c; " + code.Text;
                    Ui.Click(search, "buttonFindNext");
                    Assert.Equal(0, code.SelectionStart);

                    // These two clicks step to 7 and 14. The click after them finds nothing
                    // further and raises a box titled "Find". The click after that starts again at
                    // 0.
                    Ui.Click(search, "buttonFindNext");
                    Ui.Click(search, "buttonFindNext");
                    var titles = Ui.AnswerMessage("OK");
                    Ui.Click(search, "buttonFindNext");
                    Assert.Equal("Find;", titles());
                    Ui.Click(search, "buttonFindNext");
                    Assert.Equal(0, code.SelectionStart);

                    // After Close, reopening Find is expected to give a single search form that is
                    // not disposed.
                    Ui.Click(search, "buttonClose");
                    Ui.Menu(form, "menuEditFind");
                    Assert.False(Application.OpenForms.OfType<FormSearch>().Single().IsDisposed);
                }
            });
        }
    }
}
