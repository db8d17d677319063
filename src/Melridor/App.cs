/*
 * Runs the program as a single-instance Windows Forms application on the Visual Basic application
 * framework. The first launch creates the main form through OnCreateMainForm and Start. A later
 * launch is redirected to the running process, whose OnStartupNextInstance passes the new command
 * line to Start when settings are not yet loaded or OLEnabled is set. Start reuses the main form
 * while it is alive and hands it the arguments. Each entry point catches exceptions, shows them
 * with the log text and writes them to the log file.
 */
using Microsoft.VisualBasic.ApplicationServices;
using System;
using System.Windows.Forms;

namespace Melridor
{
    public class App : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        private Form2 _mainForm = null;
        public bool _exit = false;

        public App()
        {
            // With IsSingleInstance, a second launch exits and raises OnStartupNextInstance in
            // this process instead.
            base.IsSingleInstance = true;
            base.EnableVisualStyles = true;
            base.ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }

        protected override void OnCreateMainForm()
        {
            try
            {
                Start(base.CommandLineArgs);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Sorry! Error-Code 001. Please restart GumNotes! If this message occures again please send us a screenshot!\r\n\r\nThank you for your patience!\r\n\r\nLog: " + ex.Message + " \r\n" + ex.StackTrace + " \r\n\r\n" + Logger.LOG, "GumNotes");
                Logger.LogToFile("DoShutdown()", ex);
            }
        }

        protected override void OnStartupNextInstance(Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs eventArgs)
        {
            try
            {
                if (Melridor.Form2._settings == null || Melridor.Form2._settings.OLEnabled == true)
                    Start(eventArgs.CommandLine);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Sorry! Error-Code 002. Please restart GumNotes! If this message occures again please send us a screenshot!\r\n\r\nThank you for your patience!\r\n\r\nLog: " + ex.Message + " \r\n" + ex.StackTrace + " \r\n\r\n" + Logger.LOG, "GumNotes");
                Logger.LogToFile("DoShutdown()", ex);
            }
        }

        public static bool _starting = false;

        internal void Start(System.Collections.ObjectModel.ReadOnlyCollection<string> commandLine)
        {
            // Blocks re-entry while a start is in progress; exceptions are caught inside, so the
            // flag is reset at the end.
            if (_starting == true)
                return;

            _starting = true;

            try
            {
                // A new form is made only on first use or after the old one was disposed.
                // Assigning MainForm lets the framework end the app when that form closes.
                if (_mainForm == null || _mainForm.IsDisposed)
                {
                    _mainForm = new Form2();
                    MainForm = _mainForm;

                    Melridor.Logger.LogToFile("done creation");
                }

                _mainForm.SetCurrentProcessFromAPI(commandLine);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Sorry! Error-Code 003. Please restart GumNotes! If this message occures again please send us a screenshot!\r\n\r\nThank you for your patience!\r\n\r\nLog: " + ex.Message +" \r\n" + ex.StackTrace+ " \r\n\r\n" + Logger.LOG, "GumNotes");
                Logger.LogToFile("DoShutdown()", ex);
            }

            _starting = false;
        }
    }
}
