/*
 * FTP settings kept as strings. The constructor sets empty host and credentials, port "21" and
 * duration "3", so a new instance starts with no null properties.
 */
using System;

namespace FenveDor.Mutli_DB
{
    [Serializable]
    public class FTPConfig
    {
        public string FTPHost { get; set; }
        public string FTPUsername { get; set; }
        public string FTPPassword { get; set; }
        public string FTPPort { get; set; }
        public string Duration { get; set; }

        public FTPConfig()
        {
            FTPHost = "";
            FTPUsername = "";
            FTPPassword = "";
            FTPPort = "21";
            Duration = "3";
        }
    }
}
