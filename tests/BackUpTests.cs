/*
 * Runs the backup path against a local server. Shop databases get one row each and are saved as
 * profiles, the entry point runs with backup arguments, and then the zip and the folder are
 * checked. Two more tests cover the streamed single-profile dump and the half-hour zip name.
 */
using FenveDor.MYSQL;
using FenveDor.Mutli_DB;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RalleVia.Helper;
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace BackEnd.Tests
{
    public class BackUpTests
    {
        static string NewFolder() => Path.Combine(Path.GetTempPath(), "backend-" + Guid.NewGuid());

        static DataBases MakeShop(string name, string item)
        {
            // Dropping first lets a rerun start from a database that holds just the one row.
            MySQLClassTests.Scalar("DROP DATABASE IF EXISTS " + name);
            MySQLClassTests.Scalar("CREATE DATABASE " + name);
            MySQLClassTests.Scalar("CREATE TABLE " + name + ".items (name varchar(20))");
            MySQLClassTests.Scalar("INSERT INTO " + name + ".items VALUES (@item)", new MySqlParameter("@item", item));
            // The profile reaches the local server as root with GlobalVars' password; callers
            // overwrite DBPassword to make a profile the server refuses.
            return new DataBases { Id = Guid.NewGuid(), Title = name, DBHost = "127.0.0.1", DBName = name, DBUser = "root", DBPassword = GlobalVars.theDBPassword };
        }

        static string Entry(string zip, string name)
        {
            // When the entry is absent, GetEntry returns null and Open throws, so a missing dump
            // fails the test here.
            using (ZipArchive archive = new ZipArchive(File.OpenRead(zip)))
            using (StreamReader reader = new StreamReader(archive.GetEntry(name).Open()))
                return reader.ReadToEnd();
        }

        [Fact]
        public void BackupRunZipsEveryProfileAndKeepsTheNewestCopies()
        {
            ListDataBases saved = new ListDataBases();
            saved.list.Add(MakeShop("backend_shop1", "apple"));
            // The refused profile sits between the two good ones, so the run must get past a
            // failure to reach backend_shop2.
            DataBases refused = MakeShop("backend_shop3", "plum");
            refused.DBPassword = "wrong";
            saved.list.Add(refused);
            saved.list.Add(MakeShop("backend_shop2", "pear"));
            File.WriteAllText(GlobalVars.DBSFile, JsonConvert.SerializeObject(saved));
            string folder = Directory.CreateDirectory(NewFolder()).FullName;
            string oldest = Path.Combine(folder, "oldest.zip"), older = Path.Combine(folder, "older.rar");
            File.WriteAllText(oldest, "");
            File.WriteAllText(older, "");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
            // Distinct write times fix the order: the new zip, then older.rar, then oldest.zip.
            // Keeping 2 copies therefore drops oldest.zip.
            File.SetLastWriteTime(oldest, DateTime.Now.AddDays(-2));
            File.SetLastWriteTime(older, DateTime.Now.AddDays(-1));

            // Main takes one string[] argument, so the array is wrapped in the object[] that
            // Invoke expects.
            typeof(MultiDB).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "backup", folder, "2" } });
            // The refused profile fails the run but zips nothing and stops no other profile.
            Assert.Equal(1, Environment.ExitCode);
            // ExitCode belongs to the whole process, so leaving 1 would carry into the test host.
            Environment.ExitCode = 0;

            // The generated name begins with the year, so the 2* pattern picks it and not the
            // seeded files.
            string zip = Directory.GetFiles(folder, "2*.zip").Single();
            Assert.Contains("'apple'", Entry(zip, "backend_shop1.sql"));
            Assert.Contains("'pear'", Entry(zip, "backend_shop2.sql"));
            using (ZipArchive archive = new ZipArchive(File.OpenRead(zip)))
                Assert.Null(archive.GetEntry("backend_shop3.sql"));
            // The newest two archives by write time stay; the oldest and any other file go.
            Assert.Equal(new[] { older, zip }.OrderBy(f => f), Directory.GetFiles(folder).OrderBy(f => f));
            Assert.False(Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp")));
        }

        [Fact]
        public async Task OptimizedBackUpStreamsTheDumpIntoTheZip()
        {
            string zip = Path.Combine(Directory.CreateDirectory(NewFolder()).FullName, "shop.zip");
            await Mysql.BackUpFromServerOptimized(MakeShop("backend_shop1", "apple"), zip);
            Assert.Contains("'apple'", Entry(zip, "backend_shop1.sql"));

            DataBases refused = MakeShop("backend_shop2", "pear");
            refused.DBPassword = "wrong";
            string failed = Path.Combine(Path.GetDirectoryName(zip), "failed.zip");
            // A refused login must throw and leave no zip at the target path.
            await Assert.ThrowsAnyAsync<Exception>(() => Mysql.BackUpFromServerOptimized(refused, failed));
            Assert.False(File.Exists(failed));
        }

        [Fact]
        public void GetNameForZipNamesTheCurrentHalfHour()
        {
            string folder = NewFolder();
            DateTime before = DateTime.Now;
            string name = Mysql.GetNameForZip(folder);
            DateTime after = DateTime.Now;

            Assert.True(Directory.Exists(folder));
            // H is the 24-hour hour without padding. A call at 14:47 yields a name ending
            // 14.30.zip, whose start is at or before the call and less than 30 minutes before it.
            DateTime start = DateTime.ParseExact(name, "yyyy.MM.dd H.mm'.zip'", CultureInfo.InvariantCulture);
            Assert.Contains(start.Minute, new[] { 0, 30 });
            Assert.True(start <= after && before < start.AddMinutes(30), name + " at " + before);
        }
    }
}
