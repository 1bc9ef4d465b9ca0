/*
 * Process-wide MySQL, FTP and shared-file settings held as static members. MySQLClass reads these
 * fields each time it builds a connection string. Assigning them affects only connections created
 * after the change.
 */
using FenveDor.MYSQL;
using Newtonsoft.Json;
using System;
using System.IO;

namespace FenveDor.MYSQL
{
    class GlobalVars
    {
        /// <summary>
        /// These paths are expression-bodied, so the shared folder is looked up again on every read
        /// instead of once.
        /// </summary>
        public static string DBSFile => Path.Combine(Functions.getSharedFolder(), "DBS");
        public static string AppPathFile => Path.Combine(Functions.getSharedFolder(), "AppPath");
        public static string FenveDorFile => Path.Combine(Functions.getSharedFolder(), "FenveDor");
        public static string BackUpPathesFile => Path.Combine(Functions.getSharedFolder(), "BackUpPathes");
        /// <summary>
        /// The values are mutable statics, so whatever code assigns them last decides the settings
        /// for every later reader.
        /// </summary>
        public static String theDBName = "CalsaNex2015";
        public static String theDBPassword = "CHANGE_ME_DB_PASSWORD";
        public static String theDBHost = "127.0.0.1";
        public static String theConnType = "local";
        public static String filesHost = "127.0.0.1";
        public static String theDBUser = "root";
        public static String TheLogDbName = "CalsaNex2015Log";
        public static string DBsFiles = "ConfigFiles/MultiDB.txt";

        public static string theFTPUser = "jalmetro";
        public static string theFTPPassword = "CHANGE_ME_FTP_PASSWORD";

    }
}
