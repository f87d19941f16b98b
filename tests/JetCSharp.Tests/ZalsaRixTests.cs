/*
 * Checks several ZalsaRix pieces directly: the BorderLine control's size rules,
 * FormInputBox.GetValue with and without empty values, the license page lookup, and the sized logo
 * and icon resources. Size is aliased to the resource size enum, so drawing sizes are written in
 * full. Only the window tests run under Ui.Run; the lookups need no window thread.
 */
using System.Windows.Forms;
using Xunit;
using ZalsaRix;
using ZalsaRix.Controls;
using ZalsaRix.Forms;
using Size = ZalsaRix.ZalsaRixResources.ResourceImageSize;

namespace JetCSharp.Tests
{
    public class ZalsaRixTests
    {
        [Fact]
        public void BorderLineKeepsItsThinSideAtTwoPixelsAndTurnsWithItsPolarity()
        {
            Ui.Run(() =>
            {
                using (var line = new BorderLine())
                {
                    // Setting 100 by 10 keeps the width and forces the height to 2. Turning
                    // vertical swaps the size to 2 by 100, a width of 8 is forced back to 2, and
                    // setting vertical again does not swap a second time.
                    line.Size = new System.Drawing.Size(100, 10);
                    Assert.Equal(new System.Drawing.Size(100, 2), line.Size);

                    line.BorderLinePolarity = BorderLine.LinePolarity.Vertical;
                    Assert.Equal(new System.Drawing.Size(2, 100), line.Size);
                    line.Width = 8;
                    Assert.Equal(2, line.Width);
                    line.BorderLinePolarity = BorderLine.LinePolarity.Vertical;
                    Assert.Equal(new System.Drawing.Size(2, 100), line.Size);
                }
            });
        }

        [Fact]
        public void InputBoxGivesTheTypedValueAndRefusesAnEmptyOneUnlessAllowed()
        {
            Ui.Run(() =>
            {
                string refused = null;
                Ui.Answer<FormInputBox>(box =>
                {
                    Ui.Find<TextBox>(box, "textBoxInput").Text = "";
                    // The message box answer is registered inside the input box answer, before OK
                    // opens that box. Refused ends up as its title, a semicolon and True, since
                    // the input box stays open.
                    var titles = Ui.AnswerMessage("OK");
                    Ui.Click(box, "buttonOK");
                    refused = titles() + box.Visible;
                    Ui.Find<TextBox>(box, "textBoxInput").Text = "typed";
                    Ui.Click(box, "buttonOK");
                });
                Assert.Equal("typed", FormInputBox.GetValue(null, "Name?", "Title", "first", false));
                Assert.Equal("Value is empty;True", refused);

                Ui.Answer<FormInputBox>(box =>
                {
                    Ui.Find<TextBox>(box, "textBoxInput").Text = "";
                    Ui.Click(box, "buttonOK");
                });
                // With only two arguments, GetValue accepts an empty value and returns it.
                Assert.Equal("", FormInputBox.GetValue(null, "Name?"));
            });
        }

        [Fact]
        public void EachLicenseHasItsPageAndAnUnknownOneTheFreePage()
        {
            Assert.Equal("http://www.zalsarix.example/licenses/efl.html", ZalsaRixInternet.GetZalsaRixLicensesAddress(ZalsaRixLicense.Free));
            Assert.Equal("http://www.zalsarix.example/licenses/eosl.html", ZalsaRixInternet.GetZalsaRixLicensesAddress(ZalsaRixLicense.OpenSource));
            Assert.Equal("http://www.zalsarix.example/licenses/ecl.html", ZalsaRixInternet.GetZalsaRixLicensesAddress(ZalsaRixLicense.Commercial));
            // 5 is cast in as an unknown license and falls to the same page as Free.
            Assert.Equal("http://www.zalsarix.example/licenses/efl.html", ZalsaRixInternet.GetZalsaRixLicensesAddress((ZalsaRixLicense)5));
        }

        [Fact]
        public void LogoImagesAndIconsComeInTheirSizes()
        {
            // A size with no image or icon gives null: the classic logo lacks 16 by 16, the
            // classic icon lacks 48 by 48 and the modern icon lacks 32 by 32.
            Assert.Null(ZalsaRixResources.GetLogoImage(Size.i16x16));
            Assert.Equal(32, ZalsaRixResources.GetLogoImage(Size.i32x32).Width);
            Assert.Equal(16, ZalsaRixResources.GetModernLogoImage(Size.i16x16).Width);
            Assert.Equal(48, ZalsaRixResources.GetModernLogoImage(Size.i48x48).Height);
            Assert.Equal(32, ZalsaRixResources.GetIcon(Size.i32x32).Width);
            Assert.Null(ZalsaRixResources.GetIcon(Size.i48x48));
            Assert.Equal(16, ZalsaRixResources.GetModernIcon(Size.i16x16).Width);
            Assert.Null(ZalsaRixResources.GetModernIcon(Size.i32x32));
        }
    }
}
