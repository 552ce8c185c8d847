using System;
using System.IO;

namespace midaZa
{
    class FileHandling
    {
        /// <summary>
        /// Appends one dated line to midaZa.log in the installation directory. It is called from
        /// catch blocks and the unhandled-exception handlers, so a failure to write is ignored.
        /// </summary>
        public static void WriteToLogFile(string message)
        {
            try
            {
                File.AppendAllText(mainWindow.getInstallationDirectory + "\\midaZa.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes every downloaded setup file in the installation directory except the one for
        /// the latest version.
        /// </summary>
        public static void CleanUpOldSetupFiles(string latestVersion, string installationDirectory)
        {
            try
            {
                foreach (FileInfo setupFile in new DirectoryInfo(installationDirectory).GetFiles("midaZa_Setup_*.exe"))
                {
                    if (setupFile.Name != "midaZa_Setup_" + latestVersion + ".exe")
                    {
                        setupFile.Delete();
                    }
                }
            }
            catch (Exception e)
            {
                WriteToLogFile("Failed to clean up old setup files. Exception (" + e.Message + ")");
            }
        }
    }
}
