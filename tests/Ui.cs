/*
 * Shared test helpers that all act on process-wide state, which is why the assembly attribute
 * turns off parallel test runs. Reset clears stored values, deletes the notes file kept beside the
 * log, clears Form2's cached settings and can save defaults. Other helpers run window code on an
 * STA thread and rethrow its failure, read fields by reflection, poll open forms from a timer and
 * build or save sample notes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Melridor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GumNotes.Tests
{
    /// <summary>
    /// Runs window code on one STA thread, reaches the designer's private controls, and starts each
    /// test from no stored settings and no notes file.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Placing the notes file in the log file's folder means tests need no folder of their own.
        /// </summary>
        public static string NotesPath
        {
            get { return Path.Combine(Path.GetDirectoryName(Logger.GetLogPath()), "notes.xml"); }
        }

        public static void Reset(bool settingsStored)
        {
            // File.Delete does nothing when the file is absent, so Reset also works from a clean
            // start; with settingsStored false nothing is saved and Settings.IsStored stays false.
            RS.ClearReg();
            File.Delete(NotesPath);
            Form2._settings = null;
            if (settingsStored) new Settings().Save();
        }

        public static void OnStaThread(Action action)
        {
            Exception error = null;
            // Exceptions are caught on the worker thread and rethrown wrapped after Join, because
            // an unhandled exception there would end the process instead of failing the test.
            Thread t = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            // Windows Forms code needs a single-threaded apartment, and the apartment can only be
            // set before Start.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception("on the UI thread", error);
        }

        public static T Field<T>(object owner, string name)
        {
            // A missing field name makes GetField return null and GetValue throw a
            // NullReferenceException; a wrong T throws an InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Calls handle with each open form of type T once the message loop runs it, until it
        /// returns true.
        /// </summary>
        public static void WhenOpen<T>(Func<T, bool> handle) where T : Form
        {
            // A forms timer ticks only while the creating thread pumps messages, so handle runs on
            // that UI thread every 200 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied first because handle may open or close forms, which would
                // change the collection during enumeration.
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms) open.Add(f);
                foreach (Form f in open)
                    if (f is T && f.Visible && timer.Enabled && handle((T)f)) timer.Stop();
            };
            timer.Start();
        }

        public static AnnotationItem Note(string text, string triggerId, int minutesAgo)
        {
            AnnotationItem item = new AnnotationItem();
            // A fresh GUID gives each note a distinct MYID for GetItem and RemoveItemMyID.
            item.MYID = Guid.NewGuid().ToString();
            item.PlainText = text;
            item.User = "ann";
            // Note(..., 5) dates the note five minutes before now, and ModifiedDate matches
            // CreationDate.
            item.CreationDate = DateTime.Now.AddMinutes(-minutesAgo);
            item.ModifiedDate = item.CreationDate;
            item.Trigger.ID = triggerId;
            return item;
        }

        public static void SaveNotes(params AnnotationItem[] items)
        {
            // Writes the given notes in order as the whole notes file at NotesPath.
            AnnotationList list = new AnnotationList();
            foreach (AnnotationItem item in items) list.AddItem(item);
            list.SaveToFile(NotesPath);
        }
    }
}
