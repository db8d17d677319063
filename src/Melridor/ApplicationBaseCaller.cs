/*
 * Turns a selected Outlook item, or a Word or Excel document, into a single command line and
 * passes it to the GumNotes executable. CallingApp checks which Outlook type it was given and
 * pulls out shown text, match text, trigger words and the entry id. The Word and Excel helpers
 * build the same argument shape but send a filename instead. Every helper goes through CallExe,
 * which builds the executable path from StartupPath, and then StartApplication, which only
 * launches anything when a process named gumnotes is already running. Errors are logged through
 * Logger and never thrown to the caller.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Melridor
{
    public class ApplicationBaseCaller
    {
        public const string VERSION = "0.9.13";
        public const string ADDINVERSION = "0.9.2";

        public const string APPPATH = "C:\\dev\\gumnotes\\gumnotes\\bin\\Debug\\GumNotes.exe";
        /// <summary>
        /// Empty until set, in which case Path.Combine gives a bare "GumNotes.exe" resolved against
        /// the current directory, and StartApplication falls back to APPPATH if that file is
        /// missing.
        /// </summary>
        public static string StartupPath = "";
        public const string CONST_WebLinkGetRegistration = "http://www.notesapp.example/registration";
        // The colour of a new note; a note of any other colour shows its swatch in the list.
        public static readonly System.Drawing.Color CONST_BACKCOLOR = System.Drawing.Color.FromArgb(255, 255, 192);


        public static void CallingApp(object obj)
        {

            try
            {

                Logger.LogToFile("Calling App");


                if (obj is Outlook.MailItem)
                {
                    Outlook.MailItem mailitem = obj as Outlook.MailItem;

                    // Match text is the subject, " from ", the sender, " on " and SentOn as short
                    // date and time. Triggers are the sender name and conversation topic joined by
                    // ';', and the store id is always empty.
                    CallExeOutlook("mail", mailitem.Subject, mailitem.Subject + " from " + mailitem.SenderName + " on " + mailitem.SentOn.ToShortDateString() + " " + mailitem.SentOn.ToShortTimeString(), mailitem.SenderName + ";" + mailitem.ConversationTopic, mailitem.EntryID, "");


                }
                if (obj is Outlook.ContactItem)
                {
                    Outlook.ContactItem contactItem = obj as Outlook.ContactItem;

                    CallExeOutlook("contact", contactItem.FullName, contactItem.FullName + " (" + contactItem.Email1Address + ")", contactItem.LastName + ";" + contactItem.CompanyName + ";" + contactItem.Email1Address, contactItem.EntryID, "");

                }

                if (obj is Outlook.AppointmentItem)
                {
                    Outlook.AppointmentItem appItem = obj as Outlook.AppointmentItem;

                    CallExeOutlook("appointment", appItem.Subject, appItem.Subject + " at " + appItem.Location + " on " + appItem.Start.ToShortDateString() + " " + appItem.Start.ToShortTimeString(), appItem.RequiredAttendees, appItem.EntryID, "");

                }


                if (obj is Outlook.MeetingItem)
                {
                    Outlook.MeetingItem meetingItem = obj as Outlook.MeetingItem;

                    // Meetings use ReminderTime for the date and send no trigger words.
                    CallExeOutlook("meeting", meetingItem.Subject, meetingItem.Subject + " on " + meetingItem.ReminderTime.ToShortDateString() + " " + meetingItem.ReminderTime.ToShortTimeString(), "", meetingItem.EntryID, "");

                }

            }
            catch (Exception ex)
            {
                // An exception while reading item properties ends the call before any later type
                // checks run.
                Logger.LogToFile("Call", ex);
            }

        }

        public static void CallExe(string args)
        {
            StartApplication(System.IO.Path.Combine(StartupPath, "GumNotes.exe"), args);

        }

        public static void StartApplication(string path, string args)
        {
            Logger.LogToFile("CALL "+ path + " "+args);
            try
            {
                // The fallback path is not checked for existence, so a missing file only shows up
                // as an exception from Process.Start, which is logged.
                if (!System.IO.File.Exists(path))
                {
                    path = APPPATH;
                }
                // When no gumnotes process exists, nothing is started and the call ends after one
                // log line.
                if (IsGumNotesRunning() == false)
                {
                    Logger.LogToFile("Gumnotes not running!");
                    return;
                }

                if (args == "") System.Diagnostics.Process.Start(path);
                else
                    System.Diagnostics.Process.Start(path, args);
            }
            catch (Exception ex)
            {
                Logger.LogToFile("CALL ", ex);
            }

        }

        /// <summary>
        /// Null becomes "" and each double quote becomes a single quote, so a value cannot close
        /// its quoted field early; for example, Say "hi" becomes Say 'hi'.
        /// </summary>
        private static string QuoteSafe(string value)
        {
            return value == null ? "" : value.Replace("\"", "\'");
        }

        internal static void CallExeOutlook(string pType, string shownInfo, string matchingInfo, string triggers, string id, string storeID)
        {
             // Triggers get the quote replacement inline without QuoteSafe, so they must not be
             // null. For example, type mail and subject Hello give app:outlook type:mail
             // shown:"Hello" … olstoreid:"" triggers:"…".
             CallExe("app:outlook type:" + pType + " shown:\"" + QuoteSafe(shownInfo) + "\" match:\"" + QuoteSafe(matchingInfo) + "\" olid:\"" + QuoteSafe(id) + "\" olstoreid:\"" + QuoteSafe(storeID) + "\" triggers:\"" + triggers.Replace("\"", "\'") + "\"");

        }

        internal static void CallExeWord(string pType, string shownInfo, string matchingInfo, string triggers, string filename)
        {
            CallExe("app:word type:" + pType + " shown:\"" + QuoteSafe(shownInfo) + "\" match:\"" + QuoteSafe(matchingInfo) + "\" filename:\"" + QuoteSafe(filename) + "\" triggers:\"" + triggers.Replace("\"", "\'") + "\"");

        }
        internal static void CallExeExcel(string pType, string shownInfo, string matchingInfo, string triggers, string filename)
        {
            CallExe("app:excel type:" + pType + " shown:\"" + QuoteSafe(shownInfo) + "\" match:\"" + QuoteSafe(matchingInfo) + "\" filename:\"" + QuoteSafe(filename) + "\" triggers:\"" + triggers.Replace("\"", "\'") + "\"");

        }

        public static bool IsGumNotesRunning()
        {
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
            try
            {
                for (int n = 0; n < processes.Length; n++)
                {
                    // The name is lowercased first, so a process named GumNotes also matches.
                    if (processes[n].ProcessName.ToLower() == "gumnotes") return true;
                }
                return false;
            }
            finally
            {
                // Runs even after the early return true, so every Process object from GetProcesses
                // is disposed.
                foreach (System.Diagnostics.Process process in processes) process.Dispose();
            }
        }
    }

}
