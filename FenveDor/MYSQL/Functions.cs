using System;
using System.IO;

namespace FenveDor.MYSQL
{
    class Functions
    {
        /// <summary>
        /// The folder beside the program that holds the shared files of GlobalVars. It is created
        /// when absent.
        /// </summary>
        public static string getSharedFolder()
        {
            return Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Shared")).FullName;
        }
    }
}
