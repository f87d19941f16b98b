using System.Drawing;
using ZalsaRix.Properties;

namespace ZalsaRix
{
    /// <summary>
    /// Provides ZalsaRix SoftwareResources .
    /// </summary>
    public static class ZalsaRixResources
    {
        /// <summary>
        /// Resource size as <see cref="ResourceImageSize"/>.
        /// </summary>
        public enum ResourceImageSize
        {
            /// <summary>
            /// Image sized 16x16.
            /// </summary>
            i16x16 = 0,
            /// <summary>
            /// Image sized 32x32.
            /// </summary>
            i32x32 = 1,
            /// <summary>
            /// Image sized 48x48.
            /// </summary>
            i48x48 = 2
        } 
        /// <summary>
        /// Gets the logo image.
        /// </summary>
        /// <param name="size">The size.</param>
        /// <returns></returns>
        public static Bitmap GetLogoImage(ResourceImageSize size)
        {
            // Stays null for sizes with no bundled image. Only 32x32 has one here, so callers must
            // check for null.
            Bitmap image = null;
            switch (size)
            {
                case ResourceImageSize.i32x32:
                    image = ZalsaRix.Properties.Resources.LogoImage32x32;
                    break;
                case ResourceImageSize.i16x16:
                    break;
                case ResourceImageSize.i48x48:
                    break;
            }
            return image;
        }

        /// <summary>
        /// Gets the modern logo image.
        /// </summary>
        /// <param name="size">The size.</param>
        /// <returns></returns>
        public static Bitmap GetModernLogoImage(ResourceImageSize size)
        {
            // All three sizes are mapped, so this returns null only for values outside the enum.
            Bitmap image = null;
            switch (size)
            {
                case ResourceImageSize.i16x16:
                    image = ZalsaRix.Properties.Resources.LogoModernImage16x16;
                    break;
                case ResourceImageSize.i32x32:
                    image = ZalsaRix.Properties.Resources.LogoModernImage32x32;
                    break;
                case ResourceImageSize.i48x48:
                    image = ZalsaRix.Properties.Resources.LogoModernImage48x48;
                    break;
            }
            return image;
        }

        /// <summary>
        /// Gets the icon.
        /// </summary>
        /// <returns></returns>
        public static Icon GetIcon(ResourceImageSize size)
        {
            // Only 32x32 returns an icon. The other sizes give null.
            Icon icon = null;
            switch (size)
            {
                case ResourceImageSize.i32x32:
                    icon = ZalsaRix.Properties.Resources.Icon1_32x32;
                    break;
                case ResourceImageSize.i16x16:
                    break;
                case ResourceImageSize.i48x48:
                    break;
            } 
            return icon;
        }

        /// <summary>
        /// Gets the Modern icon.
        /// </summary>
        /// <param name="size">The size.</param>
        /// <returns></returns>
        public static Icon GetModernIcon(ResourceImageSize size)
        {
            // Only 16x16 returns an icon. 32x32 and 48x48 give null.
            Icon icon = null;
            switch (size)
            {
                case ResourceImageSize.i16x16:
                    icon = ZalsaRix.Properties.Resources.IconModern_16x16;
                    break;
                case ResourceImageSize.i32x32:
                    break;
                case ResourceImageSize.i48x48:
                    break;
            }
            return icon;
        } 
    }
}
