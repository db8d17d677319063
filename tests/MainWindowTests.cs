/*
 * Drives the notes window and its dialogs: tests store notes, start App or show Form2 directly,
 * act through buttons and named fields, then check the listed rows, the saved notes file or, in
 * the search test, the pixels on screen. Rows reads each row's note from its Tag in display order,
 * so every row check also checks order. TwiceStartedApp hands a second command line to a running
 * App without starting a second process, and PlanId and PlanMail describe the same mail that the
 * Outlook add-in sends.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melridor;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

namespace GumNotes.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// A note must carry this match value as its trigger ID to belong to the mail in PlanMail;
        /// the add test saves it there.
        /// </summary>
        const string PlanId = "Plan from Bob on 1/2/2010 10:00";
        /// <summary>
        /// This is that mail's command line split into arguments, without the quotes the add-in
        /// puts around values.
        /// </summary>
        static readonly string[] PlanMail = { "app:outlook", "type:mail", "shown:Plan", "match:" + PlanId,
            "olid:A1", "olstoreid:", "triggers:Bob;Plan" };

        /// <summary>App as a second start reaches it: its command line arrives at OnStartupNextInstance.</summary>
        class TwiceStartedApp : App
        {
            /// <summary>
            /// The base method is protected, hence the subclass; the arguments are wrapped
            /// read-only, as the event args require, with bringToForeground false.
            /// </summary>
            public void StartAgain(params string[] commandLine)
            {
                OnStartupNextInstance(new StartupNextInstanceEventArgs(new ReadOnlyCollection<string>(commandLine), false));
            }
        }

        static List<string> Rows(Form2 f)
        {
            return f.listViewNotes.Items.Cast<ListViewItem>().Select(i => ((AnnotationItem)i.Tag).PlainText).ToList();
        }

        static Form2 ShownForm2()
        {
            Form2 f = new Form2();
            // DoEvents lets queued window messages, such as paints, run before the test reads or
            // clicks the form.
            f.Show();
            Application.DoEvents();
            return f;
        }

        static void ClickColumn(ListView list, int column)
        {
            // OnColumnClick is protected on ListView, so reflection calls it to raise ColumnClick
            // as a header click would, with no mouse input.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new ColumnClickEventArgs(column) });
        }

        [Fact]
        public void FirstStartShowsTheWizardThenListsTheNotesNewestFirst()
        {
            Ui.Reset(false);
            AnnotationItem older = Ui.Note("older", "", 60);
            older.Keywords = "plan";
            Ui.SaveNotes(older, Ui.Note("newer", "", 5));
            bool wizardShown = false;
            List<string> rows = null;
            string[] cells = null;
            Ui.OnStaThread(() =>
            {
                // Next closes the wizard on its last page, as the wizard test shows, after which
                // Form2 opens; its handler records the rows and cells and closes the form.
                Ui.WhenOpen<MyWizardSheet>(w => { wizardShown = true; Ui.Field<Button>(w, "buttonNext").PerformClick(); return true; });
                Ui.WhenOpen<Form2>(f =>
                {
                    rows = Rows(f);
                    cells = f.listViewNotes.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
                    f.Close();
                    return true;
                });
                // Run blocks this thread while the handlers above make their checks.
                new App().Run(new string[0]);
            });
            Assert.True(wizardShown);
            Assert.True(Settings.IsStored());
            // Finishing the wizard leaves the settings stored.
            Assert.Equal(new[] { "newer", "older" }, rows);
            // Row 1 is the older note; its cells are text, keywords, "ann", the modification date
            // and an empty cell 4, which the reminder test shows holds the due time.
            Assert.Equal(new[] { "older", "plan", "ann", older.ModifiedDate.ToString(), "" }, cells);
        }

        [Fact]
        public void CommandLineShowsTheItemsNotesAndASecondStartHandsOnItsOwn()
        {
            Ui.Reset(true);
            Ui.SaveNotes(Ui.Note("for the plan", PlanId, 10), Ui.Note("other", "Budget", 5));
            List<string> first = null, second = null;
            TwiceStartedApp app = new TwiceStartedApp();
            Ui.OnStaThread(() =>
            {
                // The bare "app:outlook" argument, as the add-in's toolbar button sends it, makes
                // the already open form list every note instead of only the mail's.
                Ui.WhenOpen<Form2>(f => { first = Rows(f); app.StartAgain("app:outlook"); second = Rows(f); f.Close(); return true; });
                app.Run(PlanMail);
            });
            Assert.Equal(new[] { "for the plan" }, first);
            Assert.Equal(new[] { "other", "for the plan" }, second);
        }

        [Fact]
        public void SecondStartIsIgnoredWhenOutlookIsDisabled()
        {
            Ui.Reset(false);
            // With OLEnabled stored as false, the second start's command line leaves the list as
            // the first start set it, while that first start still filters by the mail.
            RS.SetValueRegistry("OLEnabled", RS.ObfuscateBool(false));
            Ui.SaveNotes(Ui.Note("for the plan", PlanId, 10), Ui.Note("other", "Budget", 5));
            List<string> rows = null;
            TwiceStartedApp app = new TwiceStartedApp();
            Ui.OnStaThread(() =>
            {
                Ui.WhenOpen<Form2>(f => { app.StartAgain("app:outlook"); rows = Rows(f); f.Close(); return true; });
                app.Run(PlanMail);
            });
            Assert.Equal(new[] { "for the plan" }, rows);
        }

        [Fact]
        public void AddSavesANoteForTheCurrentItem()
        {
            Ui.Reset(true);
            List<string> rows = null;
            Ui.OnStaThread(() =>
            {
                Form2 f = ShownForm2();
                // This sets the current item from the mail's arguments, as a start with PlanMail
                // would, so a new note takes its match and triggers.
                f.SetCurrentProcessFromAPI(new ReadOnlyCollection<string>(PlanMail));
                // Text that is only whitespace adds no note, which the single row and the single
                // saved entry confirm.
                f.textBoxNote.Text = "  ";
                f.buttonAdd.PerformClick();
                f.textBoxNote.Text = "Call Bob";
                f.buttonAdd.PerformClick();
                rows = Rows(f);
                f.Close();
            });
            Assert.Equal(new[] { "Call Bob" }, rows);
            // The note reaches the file at once, with the item's match as trigger ID, its triggers
            // field as secondary triggers, the current user, the default colour and no reminder.
            AnnotationItem saved = AnnotationList.LoadFromFile(Ui.NotesPath).Entries.Single();
            Assert.Equal("Call Bob", saved.PlainText);
            Assert.Equal(PlanId, saved.Trigger.ID);
            Assert.Equal("Bob;Plan", saved.Trigger.SecondaryTriggers);
            Assert.Equal(Environment.UserName, saved.User);
            Assert.Equal(ApplicationBaseCaller.CONST_BACKCOLOR, saved.BackColor);
            Assert.Equal(RecurrenceType.None, saved.Timer.Interval);
            Assert.NotEqual("", saved.MYID);
            // A new note's creation and modification times are equal and fall within the last
            // minute.
            Assert.Equal(saved.CreationDate, saved.ModifiedDate);
            Assert.True((DateTime.Now - saved.CreationDate).TotalMinutes < 1);
        }

        [Fact]
        public void DeleteRemovesTheSelectedNoteFromTheFile()
        {
            Ui.Reset(true);
            Ui.SaveNotes(Ui.Note("keep", "", 10), Ui.Note("drop", "", 5));
            Ui.OnStaThread(() =>
            {
                Form2 f = ShownForm2();
                // Row 0 holds "drop", as the remaining "keep" shows; the delete updates both the
                // list and the file.
                f.listViewNotes.Items[0].Selected = true;
                f.buttonDelete.PerformClick();
                Assert.Equal(new[] { "keep" }, Rows(f));
                f.Close();
            });
            Assert.Equal("keep", AnnotationList.LoadFromFile(Ui.NotesPath).Entries.Single().PlainText);
        }

        [Fact]
        public void SearchHighlightsTheTextAndAColouredNoteShowsItsSwatch()
        {
            Ui.Reset(true);
            AnnotationItem red = Ui.Note("about the plan", "", 5);
            red.BackColor = Color.FromArgb(255, 0, 0);
            Ui.SaveNotes(red);
            int yellowBefore = 0, yellowAfter = 0, redPixels = 0;
            Ui.OnStaThread(() =>
            {
                Form2 f = ShownForm2();
                // This counts pixels of exactly colour c in a screen capture of the list, so the
                // form must be visible and uncovered; DoEvents first lets pending repaints finish.
                Func<Color, int> count = c =>
                {
                    Application.DoEvents();
                    using (Bitmap b = new Bitmap(f.listViewNotes.Width, f.listViewNotes.Height))
                    {
                        using (Graphics g = Graphics.FromImage(b))
                            g.CopyFromScreen(f.listViewNotes.PointToScreen(Point.Empty), Point.Empty, b.Size);
                        int n = 0;
                        for (int x = 0; x < b.Width; x++)
                            for (int y = 0; y < b.Height; y++)
                                if (b.GetPixel(x, y).ToArgb() == c.ToArgb()) n++;
                        return n;
                    }
                };
                yellowBefore = count(Color.Yellow);
                // The upper-case query still matches "about the plan", so the search ignores case
                // and marks the hit in yellow.
                f.textBoxSearch.Text = "PLAN";
                yellowAfter = count(Color.Yellow);
                redPixels = count(red.BackColor);
                f.Close();
            });
            Assert.Equal(0, yellowBefore);
            Assert.True(yellowAfter > 0);
            // The red note's swatch covers exactly 64 pixels of its colour.
            Assert.Equal(64, redPixels);
        }

        [Fact]
        public void ColumnClickSortsByItsPropertyAndASecondClickReverses()
        {
            Ui.Reset(true);
            Ui.SaveNotes(Ui.Note("b", "", 1), Ui.Note("a", "", 2), Ui.Note("c", "", 3));
            Ui.OnStaThread(() =>
            {
                Form2 f = ShownForm2();
                Assert.Equal(new[] { "b", "a", "c" }, Rows(f));
                // Column 0 sorts by note text and a second click reverses it; column 3 then gives
                // c, a, b, the opening order reversed.
                ClickColumn(f.listViewNotes, 0);
                Assert.Equal(new[] { "a", "b", "c" }, Rows(f));
                ClickColumn(f.listViewNotes, 0);
                Assert.Equal(new[] { "c", "b", "a" }, Rows(f));
                ClickColumn(f.listViewNotes, 3);
                Assert.Equal(new[] { "c", "a", "b" }, Rows(f));
                f.Close();
            });
        }

        [Fact]
        public void ReminderOnceIsKeptOnTheNoteAndCancelChangesNothing()
        {
            Ui.Reset(true);
            Ui.SaveNotes(Ui.Note("call", "", 5));
            DateTime due = new DateTime(2030, 5, 6, 10, 30, 0);
            // The value starts as Daily, so the assertion proves the file was read after the
            // cancel and does not just hold a default.
            RecurrenceType afterCancel = RecurrenceType.Daily;
            string dueCell = null;
            Ui.OnStaThread(() =>
            {
                Form2 f = ShownForm2();
                f.listViewNotes.Items[0].Selected = true;
                Ui.WhenOpen<SetRecurrenceDialog>(d => { Ui.Field<RadioButton>(d, "radioButtonOnce").Checked = true; Ui.Field<Button>(d, "buttonCancel").PerformClick(); return true; });
                f.buttonReminder.PerformClick();
                afterCancel = AnnotationList.LoadFromFile(Ui.NotesPath).Entries[0].Timer.Interval;
                Ui.WhenOpen<SetRecurrenceDialog>(d =>
                {
                    Ui.Field<RadioButton>(d, "radioButtonOnce").Checked = true;
                    Ui.Field<DateTimePicker>(d, "dateTimePickerOnce").Value = due.Date;
                    // Only the time of day, 10:30, is taken from this picker and its 2001 date is
                    // dropped, so the stored due time is 2030-05-06 10:30.
                    Ui.Field<DateTimePicker>(d, "dateTimePickerOnceTime").Value = new DateTime(2001, 1, 1, 10, 30, 0);
                    Ui.Field<Button>(d, "buttonOK").PerformClick();
                    return true;
                });
                f.buttonReminder.PerformClick();
                // Cell 4 of the row shows the due time in DateTime.ToString form.
                dueCell = f.listViewNotes.Items[0].SubItems[4].Text;
                f.Close();
            });
            Assert.Equal(RecurrenceType.None, afterCancel);
            TimerPattern timer = AnnotationList.LoadFromFile(Ui.NotesPath).Entries[0].Timer;
            Assert.Equal(RecurrenceType.Once, timer.Interval);
            Assert.Equal(due, timer.OneTimeDueDate);
            Assert.Equal(due.ToString(), dueCell);
        }

        [Fact]
        public void ReminderDialogEnablesOnlyTheChosenOptionsFields()
        {
            Ui.OnStaThread(() =>
            {
                SetRecurrenceDialog d = new SetRecurrenceDialog();
                d.Show();
                Func<string, bool> on = name => Ui.Field<Control>(d, name).Enabled;
                Assert.Equal(LanguageService.GetResourceString("TextRecurrenceDialog"), d.Text);
                Assert.NotNull(d.Icon);
                // Once enables only its date and time pickers; Daily enables weekdays, its time
                // and a start date; checking End then enables the end date and time; Every enables
                // its unit and count with Hour preselected; Never turns all of these off.
                Ui.Field<RadioButton>(d, "radioButtonOnce").Checked = true;
                Assert.True(on("dateTimePickerOnce") && on("dateTimePickerOnceTime"));
                Assert.False(on("checkBoxEnd") || on("checkBoxMon") || on("comboBoxEvery"));
                Ui.Field<RadioButton>(d, "radioButtonDaily").Checked = true;
                Assert.True(on("checkBoxMon") && on("dateTimePickerDailyTime") && on("dateTimePickerStartDate"));
                Assert.False(on("dateTimePickerOnce") || on("dateTimePickerEndDate") || on("numericUpDownMonthlyDay"));
                Ui.Field<CheckBox>(d, "checkBoxEnd").Checked = true;
                Assert.True(on("dateTimePickerEndDate") && on("dateTimePickerEndTime"));
                Ui.Field<RadioButton>(d, "radioButtonEvery").Checked = true;
                Assert.True(on("comboBoxEvery") && on("numericUpDownEvery"));
                Assert.Equal(RecurrenceInterval.Hour, Ui.Field<ComboBox>(d, "comboBoxEvery").SelectedItem);
                Ui.Field<RadioButton>(d, "radioButtonNever").Checked = true;
                Assert.False(on("checkBoxEnd") || on("comboBoxEvery") || on("dateTimePickerStartDate"));
                d.Close();
            });
        }

        [Fact]
        public void WizardShowsItsPageAndNextOnTheLastPageCloses()
        {
            Ui.OnStaThread(() =>
            {
                MyWizardSheet w = new MyWizardSheet();
                w.Show();
                // The wizard's page is the first control in panelPage, and its banner and text
                // come from the resource strings.
                MiddlePageInfo2 page = (MiddlePageInfo2)Ui.Field<Panel>(w, "panelPage").Controls[0];
                Assert.Equal(LanguageService.GetResourceString("WizzardInfo2Title"), page.Banner.Title);
                Assert.Equal(LanguageService.GetResourceString("WizzardInfo2Subtitle"), page.Banner.Subtitle);
                Assert.Equal(LanguageService.GetResourceString("WizzardInfo2Text"), Ui.Field<Label>(page, "labelText").Text);
                Assert.NotNull(Ui.Field<PictureBox>(page, "pictureBox1").BackgroundImage);
                Assert.True(Ui.Field<Button>(w, "buttonBack").Enabled && Ui.Field<Button>(w, "buttonNext").Enabled);
                // Back on this page leaves the wizard open, while Next closes it with OK, so this
                // is its last page.
                Ui.Field<Button>(w, "buttonBack").PerformClick();
                Assert.True(w.Visible);
                Ui.Field<Button>(w, "buttonNext").PerformClick();
                Assert.Equal(DialogResult.OK, w.DialogResult);
                Assert.False(w.Visible);
            });
        }
    }
}
