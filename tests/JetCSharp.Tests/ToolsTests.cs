/*
 * Checks the Options dialog and the Delete Untitled command against the main window. Each Options
 * answer reads the dialog's preselected values, changes them and saves. The asserts then compare
 * the code box, the result box and Settings.Default. Settings are reset at the end so changed
 * values do not carry into later tests.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JetCSharp.Properties;
using Xunit;

namespace JetCSharp.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void OptionsAreSavedAndApplied()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    string font = null, size = null;
                    string[] fonts = null;
                    Ui.Answer<FormOptions>(options =>
                    {
                        // The first answer records the defaults it opens with, Tahoma at 10,
                        // before changing them.
                        font = (string)Ui.Find<ListBox>(options, "listBoxFont").SelectedItem;
                        fonts = Ui.Find<ListBox>(options, "listBoxFont").Items.Cast<string>().ToArray();
                        size = (string)Ui.Find<ListBox>(options, "listBoxFontSize").SelectedItem;
                        Ui.Find<ListBox>(options, "listBoxFontSize").SelectedItem = "14";
                        Ui.Find<CheckBox>(options, "checkBoxFontBold").Checked = true;
                        // Only History is switched off, so HistorySuccess is expected to stay
                        // true.
                        Ui.Find<CheckBox>(options, "checkBoxHistory").Checked = false;
                        Ui.Find<CheckBox>(options, "checkBoxResultWordWrap").Checked = true;
                        Ui.Click(options, "buttonSave");
                    });
                    Ui.Menu(form, "menuToolsOptions");

                    Assert.Equal("Tahoma", font);
                    Assert.Equal("10", size);
                    Font code = Ui.Find<TextBox>(form, "textBoxCode").Font;
                    Assert.Equal(14, code.Size);
                    Assert.True(code.Bold);
                    Assert.True(Ui.Find<TextBox>(form, "textBoxResult").WordWrap);
                    Assert.False(Settings.Default.History);
                    Assert.True(Settings.Default.HistorySuccess);
                    // The font applied to the code box is the one stored in the settings.
                    Assert.Equal(code, Settings.Default.Font);

                    // Each listed font, once saved, is the one selected when Options opens again.
                    foreach (string next in fonts.Concat(new[] { font }))
                    {
                        // Appending the original font makes the last pass save it again, and the
                        // first pass sees the font that the earlier save kept.
                        string selected = null;
                        Ui.Answer<FormOptions>(options =>
                        {
                            selected = (string)Ui.Find<ListBox>(options, "listBoxFont").SelectedItem;
                            Ui.Find<ListBox>(options, "listBoxFont").SelectedItem = next;
                            Ui.Click(options, "buttonSave");
                        });
                        Ui.Menu(form, "menuToolsOptions");
                        Assert.Equal(font, selected);
                        Assert.Equal(next, Ui.Find<TextBox>(form, "textBoxCode").Font.Name);
                        font = next;
                    }

                    // A stored size that the list lacks is kept when only the font is chosen.
                    Settings.Default.Font = new Font("Tahoma", 10.5f);
                    // Choosing Arial alone must not replace 10.5 with a listed size; the asserts
                    // read the stored font, not the code box.
                    Ui.Answer<FormOptions>(options =>
                    {
                        Ui.Find<ListBox>(options, "listBoxFont").SelectedItem = "Arial";
                        Ui.Click(options, "buttonSave");
                    });
                    Ui.Menu(form, "menuToolsOptions");
                    Assert.Equal("Arial", Settings.Default.Font.Name);
                    Assert.Equal(10.5f, Settings.Default.Font.Size);
                }
                Settings.Default.Reset();
            });
        }

        [Fact]
        public void DeleteUntitledEmptiesTheOutputFolder()
        {
            Ui.Run(() =>
            {
                // A planted untitled exe gives the command something to delete.
                File.WriteAllText(Path.Combine(Program.GetOutputFolderName(), "Untitled-9.exe"), "");
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    // Registered before the menu click, this answers the first message box Yes and
                    // the next one OK. The titles read back as the first box's title and a
                    // semicolon, then the second box's empty title and its semicolon.
                    var titles = Ui.AnswerMessage("Yes", "OK");
                    Ui.Menu(form, "menuToolsDeleteUntitled");
                    Assert.Equal("Delete untitled exe files;;", titles());
                    Assert.Empty(Directory.GetFiles(Program.GetOutputFolderName()));
                }
            });
        }
    }
}
