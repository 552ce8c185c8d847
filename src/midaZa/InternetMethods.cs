using System;
using System.Diagnostics;
using System.Net;

namespace midaZa
{
    class InternetMethods
    {
        public static void LaunchSignUp()
        {
            LaunchBrowser("http://www.reminders.example/signUp.php");
        }

        public static void LaunchAddNudges()
        {
            LaunchBrowser("http://www.reminders.example/addNudges.php");
        }

        public static void LaunchHelp()
        {
            LaunchBrowser("http://www.reminders.example/help.php");
        }

        /// <summary>
        /// Process.Start of a URL fails under Mono, so on Unix the desktop's xdg-open opens it.
        /// </summary>
        private static void LaunchBrowser(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", url);
            }
            else
            {
                Process.Start(url);
            }
        }

        /// <summary>
        /// Returns the latest version number from the server, or "9999" on any failure.
        /// </summary>
        public static string RetrieveVersion()
        {
            try
            {
                return new WebClient().DownloadString("http://www.reminders.example/midaZaVersion.php").Trim();
            }
            catch (Exception e)
            {
                FileHandling.WriteToLogFile("Failed to retrieve latest version. Exception (" + e.Message + ")");
                return "9999";
            }
        }

        /// <summary>
        /// Downloads the setup file of the latest version into the installation directory and
        /// returns "0", or the error text. DownloadingStatus stays "incomplete" in the registry
        /// until the file is complete, so a broken download is fetched again.
        /// </summary>
        public static string DownloadLatestVersion(string latestVersion)
        {
            string setupFileName = "midaZa_Setup_" + latestVersion + ".exe";
            try
            {
                RegistryFunctions.AddRegistryKey("DownloadingStatus", "incomplete", false);
                new WebClient().DownloadFile("http://www.reminders.example/" + setupFileName, mainWindow.getInstallationDirectory + "\\" + setupFileName);
                RegistryFunctions.DeleteRegistryKey("DownloadingStatus");
                return "0";
            }
            catch (Exception e)
            {
                FileHandling.WriteToLogFile("Failed to download (" + setupFileName + "). Exception (" + e.Message + ")");
                return e.Message;
            }
        }
    }
}
