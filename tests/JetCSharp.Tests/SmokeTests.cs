using System.Windows.Forms;
using Xunit;

namespace JetCSharp.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void MainOpens()
        {
            Ui.Run(() =>
            {
                var form = new FormJetCSharp();
                form.Show();
                Assert.Equal("Untitled-1", Ui.Find<TextBox>(form, "textBoxFile").Text);
                Ui.Find<TextBox>(form, "textBoxCode").Text = "abc";
                var title = Ui.AnswerMessage("No");
                form.Close();
                Assert.Equal("Unsaved file", title());
                Assert.True(form.IsDisposed);
                System.Console.WriteLine("product " + Application.ProductName + " " + ZalsaRix.ZalsaRixClass.GetApplicationDataPath("x"));
            });
        }
    }
}
