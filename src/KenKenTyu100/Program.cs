using System;
using System.Windows.Forms;

namespace KenKenTyu100
{
    static class Program
    {
        /// <summary>
        /// The program starts with the splash, which checks the files and opens the board.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Loading());
        }
    }
}
