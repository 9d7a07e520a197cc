/*
 * Entry point that turns on visual styles and runs Form1 as the main window. An
 * ObjectDisposedException or UnauthorizedAccessException thrown out of Application.Run is only
 * written to the console, so the process ends without an unhandled crash.
 */
using System;
using System.Windows.Forms;

namespace Streamer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This call has to come before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Application.Run(new Form1());
            }
            catch (ObjectDisposedException)
            {
                Console.WriteLine("caught ObjectDisposedException");
            }
            catch (UnauthorizedAccessException)
            {
                Console.WriteLine("caught UnauthorizedAccessException");
            }
        }
    }
}
