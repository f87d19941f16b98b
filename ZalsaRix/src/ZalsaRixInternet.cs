using System;
using System.Windows.Forms;
using System.Diagnostics ; 

namespace ZalsaRix
{
    /// <summary>
    /// ZalsaRix Software License Types as <see cref="ZalsaRixLicense"/> .
    /// </summary>
    public enum ZalsaRixLicense
    {
        /// <summary>
        /// ZalsaRix Free License.
        /// </summary>
        Free = 0,
        /// <summary>
        /// ZalsaRix OpenSource License.
        /// </summary>
        OpenSource = 1,
        /// <summary>
        /// ZalsaRix Commercial License.
        /// </summary>
        Commercial = 2
    }

    /// <summary>
    /// Provides ZalsaRix Web Address (Website URL) .
    /// </summary>
    public static class ZalsaRixInternet
    {
        #region " ZalsaRix Web Address "

        #region " ZalsaRix "

        /// <summary>
        /// Gets the zalsarix domain.
        /// </summary>
        /// <value>The zalsarix domain.</value>
        public static string ZalsaRixDomain { get { return ZalsaRix.Properties.Resources.ZalsaRixDomain; } }

        /// <summary>
        /// Gets the zalsarix web site URL.
        /// </summary>
        /// <value>The zalsarix web site URL.</value>
        public static string ZalsaRixWebSiteUrl { get { return String.Format("http://www.{0}", ZalsaRixDomain); } }
         
        /// <summary>
        /// Open zalsarix website.
        /// </summary>
        public static void ZalsaRixWebSite()
        {
            // Process.Start on a URL uses the shell's registered handler. If that throws, Internet
            // Explorer is started with the URL as its argument, and an exception from that second
            // call reaches the caller.
            try
            {
                Process.Start(ZalsaRixWebSiteUrl);
            }
            catch
            {
                Process.Start("IExplore.exe", ZalsaRixWebSiteUrl);
            }
        }

        /// <summary>
        /// Gets the zalsarix page URL.
        /// </summary>
        /// <value>The zalsarix page URL.</value>
        public static string ZalsaRixPageUrl(string softwareName)
        {
            return String.Format("http://www.{0}/softwares/{1}.html", ZalsaRix.Properties.Resources.ZalsaRixDomain , softwareName); 
        }

        /// <summary>
        /// Open zalsarix web site page to get help
        /// </summary>
        public static void ZalsaRixPage(string softwareName)
        {
            // Uses the same two-step launch as ZalsaRixWebSite.
            try
            {
                Process.Start(ZalsaRixPageUrl(softwareName));
            }
            catch
            {
                Process.Start("IExplore.exe", ZalsaRixPageUrl(softwareName));
            }
        }

        /// <summary>
        /// Gets the zalsarix blog URL.
        /// </summary>
        /// <value>The zalsarix blog URL.</value>
        public static string ZalsaRixBlogUrl { get { return String.Format("http://blog.{0}", ZalsaRixDomain); } }
         
        /// <summary>
        /// Open zalsarix blog website page.
        /// </summary>
        public static void ZalsaRixBlog()
        {
            // Uses the same two-step launch as ZalsaRixWebSite.
            try
            {
                Process.Start(ZalsaRixBlogUrl);
            }
            catch
            {
                Process.Start("IExplore.exe", ZalsaRixBlogUrl);
            }
        }

        /// <summary>
        /// Gets the zalsarix email URL.
        /// </summary>
        /// <value>The zalsarix email URL.</value>
        public static string ZalsaRixEmailUrl { get { return String.Format("mailto:info@{0}", ZalsaRixDomain); } }
         
        /// <summary>
        /// Send an email to zalsarix (develpers informations).
        /// </summary>
        public static void ZalsaRixInfoEmail()
        {
            // mailto links have no browser fallback. Any failure to start the mail handler is
            // ignored and nothing is reported.
            try
            {
                Process.Start(ZalsaRixEmailUrl);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the zalsarix support email URL.
        /// </summary>
        /// <value>The zalsarix support email URL.</value>
        public static string ZalsaRixSupportEmailUrl { get { return String.Format("mailto:support@{0}", ZalsaRixDomain); } }

        /// <summary>
        /// Send an email to zalsarix (support).
        /// </summary>
        public static void ZalsaRixSupportEmail()
        {
            // Same as ZalsaRixInfoEmail: a failure is ignored.
            try
            {
                Process.Start(ZalsaRixSupportEmailUrl);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Gets the zalsarix projects email URL.
        /// </summary>
        /// <value>The zalsarix projects email URL.</value>
        public static string ZalsaRixProjectsEmailUrl { get { return String.Format("mailto:projects@{0}", ZalsaRixDomain); } }

        /// <summary>
        /// Send an email to zalsarix (new projects).
        /// </summary>
        public static void ZalsaRixProjectsEmail()
        {
            // Same as ZalsaRixInfoEmail: a failure is ignored.
            try
            {
                Process.Start(ZalsaRixProjectsEmailUrl);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the zalsarix author email address.
        /// </summary>
        /// <value>The zalsarix author email address.</value>
        public static string ZalsaRixSydanexEmailUrl { get { return String.Format("mailto:author@{0}", ZalsaRixDomain); } }

        /// <summary>
        /// Send an email to the softwares author.
        /// </summary>
        public static void ZalsaRixSydanexEmail()
        {
            // Same as ZalsaRixInfoEmail: a failure is ignored.
            try
            {
                Process.Start(ZalsaRixSydanexEmailUrl);
            }
            catch
            {
            }
        }
         
        #endregion
        #region " Author "

        /// <summary>
        /// Gets the author email URL.
        /// </summary>
        /// <value>The author email URL.</value>
        public static string SydanexEmailUrl { get { return "mailto:author@mail.example"; } }
        
        /// <summary>
        /// Send an email to the author.
        /// </summary>
        public static void SydanexEmail()
        {
            // Same as ZalsaRixInfoEmail: a failure is ignored.
            try
            {
                Process.Start(SydanexEmailUrl);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the author blog URL.
        /// </summary>
        /// <value>The author blog URL.</value>
        public static string SydanexBlogUrl { get { return "http://author-blog.example"; } }

        /// <summary>
        /// Open the author blog web site.
        /// </summary>
        public static void SydanexBlog()
        {
            // Uses the same two-step launch as ZalsaRixWebSite.
            try
            {
                Process.Start(SydanexBlogUrl);
            }
            catch
            {
                Process.Start("IExplore.exe", SydanexBlogUrl);
            }
        }

        /// <summary>
        /// Gets the author computer blog URL.
        /// </summary>
        /// <value>The author computer blog URL.</value>
        public static string SydanexComputerBlogUrl { get { return "http://author-computer-blog.example"; } }

        /// <summary>
        /// Open the author computer blog web site.
        /// </summary>
        public static void SydanexComputerBlog()
        {
            // Uses the same two-step launch as ZalsaRixWebSite.
            try
            {
                Process.Start(SydanexComputerBlogUrl);
            }
            catch
            {
                Process.Start("IExplore.exe", SydanexComputerBlogUrl);
            }
        }

        #endregion

        #endregion

        #region " ZalsaRix Internet URLs "
        
        /// <summary>
        /// Gets the zalsarix license address (URL) by given license type.
        /// </summary>
        /// <param name="LICENSE">The license as <see cref="ZalsaRixLicense"/>.</param>
        /// <returns></returns>
        public static string GetZalsaRixLicensesAddress(ZalsaRixLicense LICENSE)
        {
            string url = "";
            switch (LICENSE)
            {
                case ZalsaRixLicense.Free:
                    url = String.Format("{0}/licenses/efl.html", ZalsaRixInternet.ZalsaRixWebSiteUrl);
                    break;
                case ZalsaRixLicense.OpenSource:
                    url = String.Format("{0}/licenses/eosl.html", ZalsaRixInternet.ZalsaRixWebSiteUrl);
                    break;
                case ZalsaRixLicense.Commercial:
                    url = String.Format("{0}/licenses/ecl.html", ZalsaRixInternet.ZalsaRixWebSiteUrl);
                    break;
                // Values outside the enum, such as (ZalsaRixLicense)5, get the Free licence page.
                default:
                    url = String.Format("{0}/licenses/efl.html", ZalsaRixInternet.ZalsaRixWebSiteUrl);
                    break;
            } 
            return url;
        }

        #endregion
    }
}
