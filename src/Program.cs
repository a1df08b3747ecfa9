using System;
using System.Windows.Forms;

namespace valdaNia
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // The garvarix form is the main window; its closing ends the program.
            Application.Run(new frmPriceChecker());
        }
    }
}
