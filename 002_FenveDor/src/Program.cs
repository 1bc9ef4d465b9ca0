using FenveDor.Mutli_DB;
using System;
using System.Windows.Forms;

namespace FenveDor
{
    static class Program
    {
        /// <summary>
        /// With no arguments the program opens the Multi DB screen.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MultiDB());
        }
    }
}
