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
        /// runs one backup pass and ends; a scheduler runs it again.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "backup")
            {
                BackUp(args[1], int.Parse(args[2])).Wait();
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MultiDB());
        }

        /// <summary>
        /// Dumps every saved profile into the zip of the current half-hour, then keeps the newest
        /// copies in the folder and clears the temp folder.
        /// </summary>
        static async Task BackUp(string folder, int copies)
        {
            string zipPath = Path.Combine(folder, Mysql.GetNameForZip(folder));
            foreach (DataBases db in MultiDB.LoadDBSList().list)
                await Mysql.BackUpFromServerNew(db, zipPath);
            Mysql.DeleteOldBackUps(folder, copies);
            Mysql.DeleteTempFiles();
        }
    }
}
