/*
 * Checks what a first start of the program leaves behind and how application data folders are
 * made. The first test deletes the data folder and then calls the program's non-public Main by
 * reflection. A registered answer reads the main window's fields and closes the window, which lets
 * Main return so the folders and files can be checked.
 */
using System.Drawing;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using JetCSharp.Properties;
using Xunit;
using ZalsaRix;

namespace JetCSharp.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartMakesTheDataFolderAndOpensUntitled1WithTheSavedLayout()
        {
            Ui.Run(() =>
            {
                // The data folder is taken as the parent of the library folder, and deleting it
                // makes this start a first one.
                string data = Path.GetDirectoryName(Program.GetLibraryFolderName());
                if (Directory.Exists(data))
                {
                    Directory.Delete(data, true);
                }
                // Setting the size before Main lets the last assert show that the window opens at
                // the stored size.
                Settings.Default.Size = new Size(640, 480);
                string file = null, target = null, references = null;
                Size size = Size.Empty;
                Ui.Answer<FormJetCSharp>(form =>
                {
                    file = Ui.Find<TextBox>(form, "textBoxFile").Text;
                    target = Ui.Find<ComboBox>(form, "comboBoxTarget").Text;
                    references = string.Join(" ", Ui.Find<ListBox>(form, "listBoxReference").Items.Cast<object>());
                    size = form.Size;
                    form.Close();
                });

                typeof(FormJetCSharp).Assembly.GetType("JetCSharp.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

                Assert.True(Directory.Exists(Path.Combine(data, "Library")));
                Assert.True(Directory.Exists(Path.Combine(data, "Output")));
                Assert.Equal("", File.ReadAllText(Path.Combine(data, "History.txt")));
                Assert.Equal("", File.ReadAllText(Path.Combine(data, "History Success.txt")));
                Assert.Equal("Untitled-1", file);
                Assert.Equal("EXE", target);
                Assert.Equal("System.dll System.Xml.dll", references);
                Assert.Equal(new Size(640, 480), size);
            });
        }

        [Fact]
        public void ApplicationDataPathIsMadeAndFoundAndOverwrittenOnlyWhenAsked()
        {
            Ui.Run(() =>
            {
                string path = ZalsaRixClass.GetApplicationDataPath("ZalsaRixTest");
                // The true call makes the folder before a file is written into it. The false call
                // must keep that file, and the second true call must leave the folder present but
                // empty.
                ZalsaRixClass.CreateApplicationDataPath("ZalsaRixTest", true);
                File.WriteAllText(Path.Combine(path, "kept.txt"), "");

                ZalsaRixClass.CreateApplicationDataPath("ZalsaRixTest", false);
                Assert.True(File.Exists(Path.Combine(path, "kept.txt")));

                ZalsaRixClass.CreateApplicationDataPath("ZalsaRixTest", true);
                Assert.True(Directory.Exists(path));
                Assert.Empty(Directory.GetFiles(path));
            });
        }
    }
}
