using FenveDor.Mutli_DB;
using RalleVia.Helper;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FenveDor
{
    static class Program
    {
        /// <summary>
        /// With no arguments the program opens the Multi DB screen. With "backup folder copies" it
        /// runs one backup pass and ends, with exit code 1 when a profile failed; a scheduler runs it
        /// again.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "backup")
            {
                Environment.ExitCode = BackUp(args[1], int.Parse(args[2])).Result ? 0 : 1;
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MultiDB());
        }

        /// <summary>
        /// Dumps every saved profile into the zip of the current half-hour, then keeps the newest
        /// copies in the folder and clears the temp folder. A profile that fails is reported and
        /// the others go on; the result is false when any failed.
        /// </summary>
        static async Task<bool> BackUp(string folder, int copies)
        {
            string zipPath = Path.Combine(folder, Mysql.GetNameForZip(folder));
            bool done = true;
            foreach (DataBases db in MultiDB.LoadDBSList().list)
            {
                try
                {
                    await Mysql.BackUpFromServerNew(db, zipPath);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine($"Backup of {db.Title} failed: {ex.Message}");
                    done = false;
                }
            }
            Mysql.DeleteOldBackUps(folder, copies);
            Mysql.DeleteTempFiles();
            return done;
        }
    }
}
