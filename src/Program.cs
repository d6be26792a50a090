using System;
using System.Windows.Forms;

namespace BarcodeSaver
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Data.ПодключениеКБД = "Data Source=BarcodeSaver.db";
            Application.Run(new FormBD());
        }
    }
}
