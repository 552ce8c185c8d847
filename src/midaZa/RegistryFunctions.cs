/*
 * Stores and reads string settings as values of HKLM\Software\midaZa, optionally encrypting them
 * through Encryption with a fixed passphrase, and adds or removes the "bralaRio Agent" entry in
 * the machine-wide Run key so Windows starts midaZa.exe at sign-in. Reads and deletes log failures
 * instead of throwing, and reads report any failure as the string "9999". Writing a setting and
 * enabling startup catch nothing, so their exceptions reach the caller.
 */
using System;
using Microsoft.Win32;

namespace midaZa
{
    class RegistryFunctions
    {
        /// <summary>
        /// HKLM\Software\midaZa must already exist and be writable, because this method does
        /// not create it.
        /// </summary>
        public static void AddRegistryKey(string keyName, string keyValue, bool secure)
        {
            RegistryKey bralaRioRegistryKey = Registry.LocalMachine.OpenSubKey("Software\\midaZa", true);

            if (secure == true)
            {
                // keyValue is replaced by its encrypted text before storing, so the value must
                // later be read with secure set to true to get the plain text back.
                keyValue = Encryption.Encrypt(keyValue, "ENCRYPTION_PASSPHRASE_PLACEHOLDER");

                bralaRioRegistryKey.SetValue(keyName, keyValue);
            }
            else
            {
                bralaRioRegistryKey.SetValue(keyName, keyValue);
            }

            bralaRioRegistryKey.Close();
        }

        public static void DeleteRegistryKey(string key)
        {
            try
            {
                using (RegistryKey bralaRioRegistryKey = Registry.LocalMachine.OpenSubKey("Software\\midaZa", true))
                {
                    // A missing key or value makes this throw, and the catch turns it into a log
                    // line, so callers get no sign of failure.
                    bralaRioRegistryKey.DeleteValue(key);
                }
            }
            catch
            {
                FileHandling.WriteToLogFile("Failed to delete (" + key + ") from registry");
            }
        }

        public static string GetRegistryKey(string key, bool secure)
        {
            object value = 9999;

            try
            {
                RegistryKey bralaRioRegistryKey = Registry.LocalMachine.OpenSubKey("Software\\midaZa");

                // A null key means Software\midaZa does not exist; it is opened read-only since
                // this method only reads.
                if (bralaRioRegistryKey != null)
                {
                    value = bralaRioRegistryKey.GetValue(key);
                    bralaRioRegistryKey.Close();

                    if (value != null)
                    {
                        if (secure == true)
                        {
                            // If decryption throws, the outer catch logs and returns "9999", the
                            // same as for a missing value.
                            return Encryption.Decrypt(value.ToString(), "ENCRYPTION_PASSPHRASE_PLACEHOLDER");
                        }
                        else
                        {
                            return value.ToString();
                        }
                    }
                    else
                    {
                        FileHandling.WriteToLogFile("Failed to retrieve registry key (" + key + ")");
                        // Every failure path returns "9999" rather than null, so callers compare
                        // against that string.
                        return "9999";
                    }
                }
                else
                {
                    FileHandling.WriteToLogFile("Failed to open main application registry key (" + key + ")");
                    return "9999";
                }
            }
            catch
            {
                FileHandling.WriteToLogFile("Failed to retrieve registry key (" + key + ")");
                return "9999";
            }
        }

        public static void SetLaunchAtStartup(string installationDirectory, bool value)
        {
            if (value == true)
            {
                if (mainWindow.getSetCheckDebugMode) { FileHandling.WriteToLogFile("AddApplicationToStartup Called"); }

                // Writing under HKLM needs administrative rights, and a failure here is not
                // caught, unlike the removal branch.
                RegistryKey startupFolder = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                // The path is built by appending a backslash, so "C:\App" gives
                // "C:\App\midaZa.exe".
                startupFolder.SetValue("bralaRio Agent", installationDirectory + "\\midaZa.exe");
                startupFolder.Close();
            }
            else
            {
                if (mainWindow.getSetCheckDebugMode) { FileHandling.WriteToLogFile("SetLaunchAtStartup Called (false)"); }

                try
                {
                    using (RegistryKey startupFolder = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                    {
                        // DeleteValue throws when the entry is absent, so disabling startup when
                        // it was never enabled only logs a message.
                        startupFolder.DeleteValue("bralaRio Agent");
                    }
                }
                catch (Exception e)
                {
                    FileHandling.WriteToLogFile("Failed to remove app from registry startup. Exception (" + e.Message + ")");
                }
            }
        }
    }
}
