/*
 * Replaces the game's jar and version files in the user's roaming application data folder with
 * copies downloaded from a fixed server, but only after the server list file there is found to
 * contain a fixed marker string. Reading, checking and downloading run in that order on one
 * thread, and the console then waits for input before exiting.
 */
using System;
using System.IO;

namespace Minecraft_Downgrader__1._4._5_
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("ZalbeLia Minecraft Downgrader");
            Console.WriteLine("Any Version -> 1.4.5");
            Console.WriteLine("-------------------------------------------------------");

            // Ends in a backslash so file names can be appended directly.
            String MCPath = Environment.ExpandEnvironmentVariables ("%appdata%\\.minecraft\\");

            StreamReader DataCheck = new StreamReader(MCPath + "servers.dat");
            String CheckResult = DataCheck.ReadToEnd();
            DataCheck.Close();

            // IndexOf returns -1 when the marker is absent, which sends control to the failure
            // branch.
            int i = CheckResult.IndexOf("zalbelia");

            if (i > 0)
            {
                Console.WriteLine("Passed security check.");

                System.Net.WebClient webClient = new System.Net.WebClient();

                Console.WriteLine("Downloading minecraft.jar file...  (This may take up to a minute.)");

                webClient.DownloadFile("http://zalbelia.example/mc_downgrade/1-4-5/minecraft.jar", MCPath + "bin\\minecraft.jar");

                Console.WriteLine("Complete!");

                Console.WriteLine("Downloading version file...");

                // Both downloads write into the bin subfolder, replacing any existing files of the
                // same name.
                webClient.DownloadFile("http://zalbelia.example/mc_downgrade/1-4-5/version", MCPath + "bin\\version");

                Console.WriteLine("Complete!");
            } else
            {
                Console.WriteLine("Failed security check.  Please contact support.");
            }

            Console.WriteLine("Press any key to exit.");
            // Blocks until a line is entered so the console output stays visible.
            Console.ReadLine();
        }
    }
}
