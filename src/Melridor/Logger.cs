/*
 * Records log text in two places: an in-memory string exposed through LOG, and a text file in the
 * user's application-data GumNotes folder. Each logging overload ends up in WriteLog, and the
 * exception overloads add the exception's string form after a space.
 */
using System;
using System.IO;

namespace Melridor
{
    public class Logger
    {
        public static string _logs="";
        public static string LOG { get { return _logs; } }

        internal static void Debug(string text)
        {
            WriteLog(text);
        }

        internal static void Debug(string text, Exception ex)
        {
            LogToFile(text, ex);
        }

        internal static void LogToFile(string text, Exception ex)
        {
            WriteLog(text + " " + ex);
        }

        private static void WriteLog(string text)
        {
            // The memory buffer is appended before the file is opened, so the text is kept even
            // when the file write fails.
            _logs += text + "\r\n";

            StreamWriter w = null;
            try
            {
                w = System.IO.File.AppendText(GetLogPath());
                DateTime d = DateTime.Now;
                // Each file line holds the short date, long time, VERSION and the text with CRLFs
                // flattened to spaces, giving one entry per line.
                string s = d.ToShortDateString() + " " + d.ToLongTimeString() + " " + ApplicationBaseCaller.VERSION + " " + text.Replace("\r\n", " ");
                w.WriteLine(s);
                _logs += s;
                w.Close();
            }
            catch (Exception)
            {
            }

        }

        internal static string GetLogPath()
        {
            string sFolderPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GumNotes");
            try
            {
                // A failure here is ignored, and the path is returned anyway; WriteLog then
                // swallows the resulting open failure.
                if (!System.IO.Directory.Exists(sFolderPath)) System.IO.Directory.CreateDirectory(sFolderPath);
            }
            catch (Exception)
            {

            }


            string sFilePath = System.IO.Path.Combine(sFolderPath, "gumnotesaddinlog.txt");
            return sFilePath;
        }

        internal static void LogToFile(string text)
        {
            WriteLog(text);
        }


    }
}
