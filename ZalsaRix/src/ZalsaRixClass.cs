using System;
using System.IO;

namespace ZalsaRix
{
    /// <summary>
    /// Provides ZalsaRix common functions.
    /// </summary>
    public static class ZalsaRixClass
    {
        /// <summary>
        /// Gets the application data path of a program, a folder named after it under the user's
        /// application data folder.
        /// </summary>
        /// <param name="applicationName">Name of the application.</param>
        /// <returns></returns>
        public static string GetApplicationDataPath(string applicationName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), applicationName);
        }

        /// <summary>
        /// Creates the application data path of a program.
        /// </summary>
        /// <param name="applicationName">Name of the application.</param>
        /// <param name="overwrite">if set to <c>true</c> an existing folder is deleted with all its content first.</param>
        public static void CreateApplicationDataPath(string applicationName, bool overwrite)
        {
            string path = GetApplicationDataPath(applicationName);
            if (overwrite && Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            Directory.CreateDirectory(path);
        }
    }
}
