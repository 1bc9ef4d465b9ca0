/*
 * Serializable root of the saved multi-database settings. It holds the entry list, the FTP
 * settings, and DefaultDB, which the constructor sets to -1. The constructor also creates the list
 * and the FTPConfig, so neither starts null.
 */
using System;
using System.Collections.Generic;

namespace FenveDor.Mutli_DB
{
    [Serializable]
    public class ListDataBases
    {
        public int DefaultDB { get; set; }
        public bool DefaultDBLastConnected { get; set; }
        public FTPConfig ftpConfig { get; set; }
        public List<DataBases> list { get; set; }

        public ListDataBases()
        {
            DefaultDB = -1;
            DefaultDBLastConnected = true;
            ftpConfig = new FTPConfig();
            list = new List<DataBases>();
        }
    }

}
