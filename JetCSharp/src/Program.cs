/*
 * Starts the Windows Forms application after making sure a per-product data folder exists, and
 * builds paths inside that folder for two history files and the Library and Output subfolders. On
 * first run, when the folder is missing, it creates the folder, both subfolders and both history
 * files as empty files, then opens the main form.
 */
using System.Windows.Forms;

namespace JetCSharp
{
    internal static class Program
    {
        /// <summary>
        /// With success true the path ends in "History Success.txt"; with the default false it ends
        /// in "History.txt".
        /// </summary>
        public static string GetHistoryFileName(bool success = false)
        {
            return (success) ? 
                System.IO.Path.Combine(ZalsaRix.ZalsaRixClass.GetApplicationDataPath(Application.ProductName), "History Success.txt") : 
                System.IO.Path.Combine(ZalsaRix.ZalsaRixClass.GetApplicationDataPath(Application.ProductName), "History.txt");
        }

        public static string GetLibraryFolderName()
        {
            return System.IO.Path.Combine(ZalsaRix.ZalsaRixClass.GetApplicationDataPath(Application.ProductName), "Library");
        }

        public static string GetOutputFolderName()
        {
            return System.IO.Path.Combine(ZalsaRix.ZalsaRixClass.GetApplicationDataPath(Application.ProductName), "Output");
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [System.STAThread]
        private static void Main()
        {
            // Only the base folder is checked, so a subfolder or history file missing from an
            // existing folder is not recreated.
            if (!System.IO.Directory.Exists(ZalsaRix.ZalsaRixClass.GetApplicationDataPath(Application.ProductName)))
            {
                ZalsaRix.ZalsaRixClass.CreateApplicationDataPath(Application.ProductName, false);
               
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(ZalsaRix.ZalsaRixClass.GetApplicationDataPath(Application.ProductName),"Library"));
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(ZalsaRix.ZalsaRixClass.GetApplicationDataPath(Application.ProductName),"Output"));
                System.IO.File.WriteAllText(GetHistoryFileName(), "");
                System.IO.File.WriteAllText(GetHistoryFileName(true), "");
            }

            // Visual styles are enabled before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main form closes.
            Application.Run(new FormJetCSharp());
        }
    }
}
