/*
 * Starts the Windows Forms application on an STA thread, enabling visual styles before running
 * Form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace BlockCreator
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
