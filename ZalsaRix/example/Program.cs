/*
 * Calls the ZalsaRix helpers once each and prints their results to the console. It asks for a name
 * through the input box and writes the site, page, blog and mail addresses. It then writes one
 * license address per ZalsaRixLicense value and, for each ResourceImageSize value, the pixel size
 * of every logo and icon. Last, it opens the blog in the browser.
 */
using System;
using System.Drawing;
using ZalsaRix;
using ZalsaRix.Forms;

namespace ZalsaRix.Example
{
    /// <summary>
    /// Shows the parts of ZalsaRix that JetC# does not reach: the input box, the web addresses,
    /// the license pages and the logo images and icons.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms dialogs such as the input box expect a single-threaded apartment on the UI
        /// thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            string answer = FormInputBox.GetValue(null, "What is your name?", "ZalsaRix Example", "", false);
            Console.WriteLine("Answer: " + answer);

            Console.WriteLine("Site: " + ZalsaRixInternet.ZalsaRixWebSiteUrl);
            Console.WriteLine("Page: " + ZalsaRixInternet.ZalsaRixPageUrl("example"));
            Console.WriteLine("Blog: " + ZalsaRixInternet.ZalsaRixBlogUrl);
            Console.WriteLine("Mail: " + ZalsaRixInternet.ZalsaRixEmailUrl);
            foreach (ZalsaRixLicense license in Enum.GetValues(typeof(ZalsaRixLicense)))
            {
                Console.WriteLine(license + " license: " + ZalsaRixInternet.GetZalsaRixLicensesAddress(license));
            }
            foreach (ZalsaRixResources.ResourceImageSize size in Enum.GetValues(typeof(ZalsaRixResources.ResourceImageSize)))
            {
                // When an icon getter returns null the line prints "none"; an icon is turned into
                // a bitmap only to read its width and height.
                Icon icon = ZalsaRixResources.GetIcon(size);
                Icon modernIcon = ZalsaRixResources.GetModernIcon(size);
                Console.WriteLine(size + ": logo " + SizeOf(ZalsaRixResources.GetLogoImage(size)) +
                    ", modern logo " + SizeOf(ZalsaRixResources.GetModernLogoImage(size)) +
                    ", icon " + ((icon == null) ? "none" : SizeOf(icon.ToBitmap())) +
                    ", modern icon " + ((modernIcon == null) ? "none" : SizeOf(modernIcon.ToBitmap())));
            }

            ZalsaRixInternet.ZalsaRixBlog();
            Console.WriteLine("Blog opened in the browser.");
        }

        private static string SizeOf(Image image)
        {
            // A 48 by 48 image prints "48x48"; null prints "none".
            return (image == null) ? "none" : image.Width + "x" + image.Height;
        }
    }
}
