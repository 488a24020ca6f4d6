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
            // The board runs as Loading's dialog and owns the displays, and none of them is
            // disposed; Mono would finalize them at exit against forms and fonts already gone.
            foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
            {
                form.Dispose();
            }
        }
    }
}
