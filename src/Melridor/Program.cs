/*
 * Starts the application unless a hard-coded cutoff date has passed, then hands the command line
 * to App.Run. Any exception is shown with its stack trace and the buffered log, then logged to
 * file.
 */
using System;
using System.Windows.Forms;
using Melridor;
using Sharpnote;

namespace Melridor
{
    static class Program
    {

        // The main entry point for the application.
        [STAThread]
        static void Main(string[] commandLine)
        {
            try
            {
                if (Checklicense() == false) return;
                // Windows Forms requires this call before any window is created, so it must come
                // before App is constructed.
                Application.SetCompatibleTextRenderingDefault(false);

                App program = new App();
                program.Run(commandLine);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Sorry! Error-Code 004. Please restart GumNotes! If this message occures again please send us a screenshot!\r\n\r\nThank you for your patience!\r\n\r\nLog: " + ex.Message + " \r\n" + ex.StackTrace + " \r\n\r\n" + Logger.LOG, "GumNotes");
                Logger.LogToFile("DoShutdown()", ex);
                Logger.LogToFile("system", ex);
            }
        }
        static bool Checklicense()
        {
            if (DateTime.Now > new DateTime(2011, 3, 1))
            {
                MessageBox.Show("GumNotes Beta state is over! Thank you for testing! Please visit us at: www.notesapp.example!", "GumNotes");

                return false;
            }
            else
                return true;
        }
    }
}
