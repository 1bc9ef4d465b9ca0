/*
 * Backs up a MySQL database by running mysqldump.exe, zipping the dump, and pruning old archives
 * from a backup folder. GetNameForZip prepares the folder and builds a zip name that changes every
 * half hour. Either backup method then writes one database's dump into that zip. Both methods pass
 * the user, password, host and database name through QuoteArg. DeleteOldBackUps and
 * DeleteTempFiles clean up afterwards, and BackUpFromServerNew and DeleteTempFiles share the
 * tempDir folder under the application base directory.
 */
using FenveDor.Mutli_DB;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;


namespace RalleVia.Helper
{
    public class Mysql
    {
        public static string GetNameForZip(string dir)
        {
            // The folder is created here so that a caller can build the zip path from this name
            // and write to it straight away.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
              
            }
            // Minutes 0 to 29 map to ".00" and 30 to 59 map to ".30". For example, 14:45 gives
            // "2024.05.01 14.30.zip". The hour has no leading zero, so 9 sorts after 10 by name.
            // The clock is read once, so the date, hour and minute come from the same moment.
            DateTime now = DateTime.Now;
            return $"{now.Date:yyyy.MM.dd} {now.TimeOfDay.Hours}{(now.Minute >= 30 ? ".30" : ".00")}.zip";
        }


        public static async Task BackUpFromServerNew(DataBases db, string path)
        {

            if (!Directory.Exists(tempDir))
                Directory.CreateDirectory(tempDir);

            Stopwatch s = new Stopwatch();
            s.Start();
            // An existing zip for the same half hour is reopened, so several databases' dumps
            // collect in one archive.
            using (ZipFile zip = File.Exists(path) ? ZipFile.Read(path) : new ZipFile())
            {
                string tmpBackup = Path.Combine(tempDir, db.DBName + ".sql");
                if (File.Exists(tmpBackup)) File.Delete(tmpBackup);
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = "mysqldump.exe";
                    process.StartInfo.UseShellExecute = false;
                    // With -r, mysqldump writes the dump file itself instead of this process
                    // reading its output.
                    process.StartInfo.Arguments = $"-u{QuoteArg(db.DBUser)} -p{QuoteArg(db.DBPassword)} -h{QuoteArg(db.DBHost)} --single-transaction --quick {QuoteArg(db.DBName)} -r \"{tmpBackup}\"";
                    process.StartInfo.RedirectStandardInput = false;
                    process.StartInfo.RedirectStandardOutput = false;
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();
                    try { process.PriorityClass = ProcessPriorityClass.BelowNormal; } catch { }
                    process.WaitForExit();
                    // A non-zero exit throws before the zip is touched, so a failed dump never
                    // reaches the archive, but the partial .sql file stays in tempDir.
                    if (process.ExitCode != 0) throw new Exception($"mysqldump exited with code {process.ExitCode}");
                    process.Close();
                }
                // In DotNetZip, -1 turns off parallel deflate, so each entry is compressed on a
                // single thread.
                zip.ParallelDeflateThreshold = -1;
                // The empty directory name puts the .sql entry at the root of the archive.
                zip.AddFile(tmpBackup, "");
                zip.Save(path);
            }

            s.Stop();
            Console.WriteLine($"Time elapsed: {s.Elapsed}");
        }


        public static async Task BackUpFromServerOptimized(DataBases db, string zipPath)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // The timestamp to the second keeps this file apart from dumps of the same database
            // started in a different second.
            string tempFile = Path.Combine(Path.GetTempPath(), $"{db.DBName}_{DateTime.Now:yyyyMMddHHmmss}.sql");

            try
            {
                // تشغيل mysqldump في thread منفصل
                await Task.Run(() =>
                {
                    using (Process process = new Process())
                    {
                        process.StartInfo.FileName = "mysqldump.exe";
                        process.StartInfo.Arguments = $"-u{QuoteArg(db.DBUser)} -p{QuoteArg(db.DBPassword)} -h{QuoteArg(db.DBHost)} --single-transaction --quick {QuoteArg(db.DBName)}";
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.RedirectStandardOutput = true;
                        process.StartInfo.CreateNoWindow = true;
                        process.Start();
                        try { process.PriorityClass = ProcessPriorityClass.BelowNormal; } catch { }
                        // This lowers the priority of the whole application, not just mysqldump,
                        // and nothing here restores it.
                        try { Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.BelowNormal; } catch { }

                        using (FileStream output = new FileStream(tempFile, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            // Standard output is drained to the file before WaitForExit, because a
                            // full pipe would stop mysqldump and both processes would wait
                            // forever.
                            process.StandardOutput.BaseStream.CopyTo(output);
                        }

                        process.WaitForExit();
                        if (process.ExitCode != 0) throw new Exception($"mysqldump exited with code {process.ExitCode}");
                    }

                    // In Update mode the archive is opened or created and a new entry is added
                    // beside the existing ones.
                    using (FileStream fs = new FileStream(zipPath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                    using (System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(fs, System.IO.Compression.ZipArchiveMode.Update))
                    {
                        var entry = zip.CreateEntry($"{db.DBName}.sql", System.IO.Compression.CompressionLevel.Optimal);
                        using (var entryStream = entry.Open())
                        using (FileStream tempFs = new FileStream(tempFile, FileMode.Open, FileAccess.Read))
                        {
                            tempFs.CopyTo(entryStream);
                        }
                    }

                    if (File.Exists(tempFile)) File.Delete(tempFile);
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Backup failed: {ex}");
                // On any failure the temp file is removed and the exception is logged and
                // rethrown, so the caller still sees the error.
                if (File.Exists(tempFile)) File.Delete(tempFile);
                throw;
            }

            stopwatch.Stop();
            Console.WriteLine($"Backup completed in {stopwatch.Elapsed}");
        }

        /// <summary>
        /// Escapes a value for the Windows command line, where a backslash is literal unless it
        /// comes before a quote. A run of backslashes before a quote is doubled and the quote is
        /// escaped, so a\"b becomes a\\\"b. Trailing backslashes are doubled too, so they do not
        /// escape the closing quote. Null or empty gives "".
        /// </summary>
        private static string QuoteArg(string value)
        {
            if (string.IsNullOrEmpty(value)) return "\"\"";
            string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

        internal static void DeleteOldBackUps(string dir, int NumOfCopies)
        {
            try
            {
                List<string> allFile = Directory.GetFiles(dir).ToList();

                List<FileInfo> archives = new List<FileInfo>();
                foreach (var item in allFile)
                {
                    // The extension test is case-sensitive, so a file ending in .ZIP counts as any
                    // other file and is deleted.
                    if (item.EndsWith(".rar") || item.EndsWith(".zip"))
                    {
                        archives.Add(new FileInfo(item)); 
                    }
                    else
                    {
                        new FileInfo(item).Delete();
                    }
                }
                if (archives.Count > NumOfCopies)
                {
                    // After sorting oldest first, the first Count minus NumOfCopies archives are
                    // deleted; with 7 archives and 5 copies kept, the 2 oldest go.
                    archives.Sort(new LastWriteTimeComparer());
                    for (int i = 0; i < archives.Count - NumOfCopies; i++)
                    {
                        archives[i].Delete();
                    }
                }
            }
            catch { }
        }

        internal static void DeleteTempFiles()
        {
            try
            {
               // Deletes tempDir recursively; if the folder is missing, the error is swallowed.
               Directory.Delete(tempDir,true);
            }
            catch { }
        }
        static string tempDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp");


        class LastWriteTimeComparer : IComparer<FileInfo>
        {
            public int Compare(FileInfo x, FileInfo y)
            {
                return x.LastWriteTime.CompareTo(y.LastWriteTime);
            }
        }

    }
}
