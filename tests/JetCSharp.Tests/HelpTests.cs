/*
 * Checks the Help menu: the help window and its file, the two web addresses handed to the browser,
 * and the About dialog's name, version and license text. Each test drives the main form through Ui
 * helpers. The results are read from the open help window, a log file and the About dialog's
 * labels.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalsaRix.Forms;

namespace JetCSharp.Tests
{
    public class HelpTests
    {
        [Fact]
        public void UserHelpOpensTheHelpFileInATitledWindow()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    Ui.Menu(form, "menuHelpHelp");
                    // ShowHelpFile opens FormHelp with Show rather than ShowDialog, so the menu
                    // call returns and the window is looked up among the open forms.
                    FormHelp help = Application.OpenForms.OfType<FormHelp>().Single();

                    // Mono's WebBrowser has no engine here and keeps no address: the help file is
                    // checked where the program looks for it, beside its exe.
                    Assert.Equal("JetC# Help", help.Text);
                    // FormHelp's InitializeComponent docks the browser to fill the window.
                    Assert.Equal(DockStyle.Fill, Ui.Find<WebBrowser>(help, "webBrowserHelp").Dock);
                    string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.htm");
                    Assert.Contains("<h1>JetC# Help</h1>", File.ReadAllText(file));
                    // Closed here so the help window does not stay open after the test.
                    help.Close();
                }
            });
        }

        [Fact]
        public void WebSiteAndUpdatesOpenTheirAddressesInTheBrowser()
        {
            Ui.Run(() =>
            {
                // The log is deleted first, so the lines read below come only from these two menu
                // calls.
                string log = Path.Combine(Ui.Root, "stubs", "IExplore.log");
                File.Delete(log);
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    Ui.Menu(form, "menuHelpWebSite");
                    Ui.Menu(form, "menuHelpUpdate");
                }
                // The lines may arrive after the menu calls return, so the log is polled every 100
                // ms for up to 10 s until it has two lines.
                var clock = Stopwatch.StartNew();
                while ((!File.Exists(log) || File.ReadAllLines(log).Length < 2) && clock.Elapsed.TotalSeconds < 10)
                {
                    Thread.Sleep(100);
                }
                // The lines are sorted before comparing, so the order in which the two addresses
                // were written does not matter.
                Assert.Equal(new[] { "http://www.zalsarix.example", "http://www.zalsarix.example/softwares/jetcsharp.html" },
                    File.ReadAllLines(log).OrderBy(line => line));
            });
        }

        [Fact]
        public void AboutShowsNameVersionAndTheFreeLicensePage()
        {
            Ui.Run(() =>
            {
                using (FormJetCSharp form = Ui.ShowMain())
                {
                    string name = null, license = null;
                    // Registered before the menu call, because the About dialog is modal. The
                    // handler reads the labels and then closes the dialog with OK.
                    Ui.Answer<FormAbout>(about =>
                    {
                        name = Ui.Find<Label>(about, "labelName").Text;
                        license = Ui.Find<Label>(about, "labelLicense").Text + " " + Ui.Find<Label>(about, "labelLicenseAddress").Text;
                        Ui.Click(about, "buttonOK");
                    });
                    Ui.Menu(form, "menuHelpAbout");

                    Assert.Equal("JetC# 1.0.0", name);
                    Assert.Equal("Free License http://www.zalsarix.example/licenses/efl.html", license);
                }
            });
        }
    }
}
