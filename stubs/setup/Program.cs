// Stand-in for the bralaRio Agent installer (midaZa_Setup_<version>.exe). It installs nothing:
// run from a file of that name, it records what the real installer would in HKLM: its own
// folder as InstallDirectory, <version> as version, and the Run key that every Windows has.
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace setup
{
    class Program
    {
        static int Main()
        {
            string location = Assembly.GetEntryAssembly().Location;
            string fileName = Path.GetFileNameWithoutExtension(location);
            if (!fileName.StartsWith("midaZa_Setup_"))
            {
                Console.Error.WriteLine("Run this as midaZa_Setup_<version>.exe");
                return 1;
            }
            string version = fileName.Substring("midaZa_Setup_".Length);
            string installDirectory = Path.GetDirectoryName(location);

            RegistryKey midaZaKey = Registry.LocalMachine.CreateSubKey("Software\\midaZa");
            midaZaKey.SetValue("InstallDirectory", installDirectory);
            midaZaKey.SetValue("version", version);
            midaZaKey.Close();
            Registry.LocalMachine.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run").Close();

            Console.WriteLine("Installed bralaRio Agent v" + version + " in " + installDirectory);
            return 0;
        }
    }
}
