using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;

namespace LanraVexUpdater
{
    /// <summary>
    /// Replaces LanraVex with the update that it downloaded, then starts it again
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Wait for LanraVex to end, unpack update.zip from the temp folder over this folder, and start LanraVex.
        /// </summary>
        static void Main()
        {
            while (Process.GetProcessesByName("LanraVex").Length > 0)
                Thread.Sleep(500);

            string Folder = AppDomain.CurrentDomain.BaseDirectory;
            using (ZipArchive Update = ZipFile.OpenRead(Path.GetTempPath() + "update.zip"))
            {
                foreach (ZipArchiveEntry Entry in Update.Entries)
                {
                    string Target = Path.Combine(Folder, Entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(Target));
                    if (Entry.Name != "")
                        Entry.ExtractToFile(Target, true);
                }
            }
            Process.Start(Folder + "LanraVex.exe");
        }
    }
}
