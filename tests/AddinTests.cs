/*
 * Tests the Office add-in by raising host events on the components of one AddinModule, which xUnit
 * builds anew for each test, and reading back the command lines the add-in logs when it calls
 * GumNotes.exe. Sent_ brackets an action so that only log lines written during it are compared.
 * Other tests cover registering the add-in under HKCU, the startup path and error log, turning
 * local paths into UNC paths through a ShareCollection, and the shell column extension.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AddinExpress.MSO;
using GumNotesOLConnector;
using LogicNP.EZShellExtensions;
using Melridor;
using Microsoft.Win32;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;

namespace GumNotes.Tests
{
    public class AddinTests
    {
        static readonly DateTime Sent = new DateTime(2010, 1, 2, 10, 0, 0);
        readonly AddinModule module = new AddinModule();

        public AddinTests()
        {
            module.Startup(null);
        }

        T Component<T>()
        {
            return module.GetContainer().Components.OfType<T>().First();
        }

        static Outlook.MailItem Mail()
        {
            // The subject "Plan" and sender "Bob" reappear in the expected match and triggers
            // fields below, so changing them here means changing those strings too.
            return new Outlook.MailItem { Subject = "Plan", SenderName = "Bob", SentOn = Sent, ConversationTopic = "Plan", EntryID = "A1" };
        }

        static Outlook.Explorer Selected(params object[] items)
        {
            return new Outlook.Explorer { Selection = new Outlook.Selection(items) };
        }

        /// <summary>The command lines that the add-in sent while raise ran, from its log file.</summary>
        static string[] Sent_(Action raise)
        {
            // The log length before raise runs is the cut point: Substring(start) keeps only text
            // written while raise runs, so earlier calls in the same test are not counted again.
            int start = File.ReadAllText(Logger.GetLogPath()).Length;
            raise();
            // A call is logged as " <VERSION> CALL <StartupPath>/GumNotes.exe <arguments>", so a
            // line such as "... CALL /opt/g/GumNotes.exe app:outlook" yields "app:outlook"; the
            // marker uses Path.Combine, as the logged path must.
            string call = " " + ApplicationBaseCaller.VERSION + " CALL " + Path.Combine(ApplicationBaseCaller.StartupPath, "GumNotes.exe");
            // Lines without the marker, such as other log messages, are dropped; the rest are cut
            // after the marker, trimmed and kept in the order they were written.
            return File.ReadAllText(Logger.GetLogPath()).Substring(start).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                .Where(l => l.Contains(call)).Select(l => l.Substring(l.IndexOf(call) + call.Length).Trim()).ToArray();
        }

        [Fact]
        public void OneSelectedMailSendsItsCommandLineAndOtherSelectionsNothing()
        {
            ADXOutlookAppEvents outlook = Component<ADXOutlookAppEvents>();
            // The match field joins subject, "from", sender and the sent time in the current
            // culture's short date and time formats; the triggers are sender;subject, and
            // olstoreid stays empty for this mail.
            Assert.Equal(new[] { "app:outlook type:mail shown:\"Plan\" match:\"Plan from Bob on " + Sent.ToShortDateString() + " "
                + Sent.ToShortTimeString() + "\" olid:\"A1\" olstoreid:\"\" triggers:\"Bob;Plan\"" },
                Sent_(() => outlook.RaiseExplorerSelectionChange(Selected(Mail()))));
            Assert.Empty(Sent_(() => outlook.RaiseExplorerSelectionChange(Selected())));
            Assert.Empty(Sent_(() => outlook.RaiseExplorerSelectionChange(Selected(Mail(), Mail()))));
            Assert.Equal(new[] { "app:outlook" }, Sent_(() => Component<ADXCommandBarButton>().RaiseClick()));
        }

        [Fact]
        public void OpenedContactAppointmentAndMeetingSendTheirCommandLines()
        {
            ADXOutlookAppEvents outlook = Component<ADXOutlookAppEvents>();
            // All three inspectors are raised inside one capture, so the lines come back in
            // raising order: contact, appointment, meeting.
            string[] sent = Sent_(() =>
            {
                outlook.RaiseInspectorActivate(new Outlook.Inspector { CurrentItem = new Outlook.ContactItem { FullName = "Ann Lee",
                    LastName = "Lee", CompanyName = "Acme", Email1Address = "ann@acme.example", EntryID = "C1" } }, "Contacts");
                // The double quotes in this subject come back as single quotes in shown and match,
                // which keeps each quoted field intact; the attendees become the triggers.
                outlook.RaiseInspectorActivate(new Outlook.Inspector { CurrentItem = new Outlook.AppointmentItem { Subject = "Say \"hi\"",
                    Location = "Room 2", Start = Sent, RequiredAttendees = "Ann;Bob", EntryID = "P1" } }, "Calendar");
                // A meeting is dated by its reminder time, not a start, and sends an empty
                // triggers field.
                outlook.RaiseInspectorActivate(new Outlook.Inspector { CurrentItem = new Outlook.MeetingItem { Subject = "Kick-off",
                    ReminderTime = Sent, EntryID = "M1" } }, "Inbox");
            });
            // This is the shared tail of the appointment and meeting match fields; it ends with
            // the closing quote, so the expected lines go straight on with " olid".
            string on = " on " + Sent.ToShortDateString() + " " + Sent.ToShortTimeString() + "\"";
            Assert.Equal(new[] {
                "app:outlook type:contact shown:\"Ann Lee\" match:\"Ann Lee (ann@acme.example)\" olid:\"C1\" olstoreid:\"\" triggers:\"Lee;Acme;ann@acme.example\"",
                "app:outlook type:appointment shown:\"Say 'hi'\" match:\"Say 'hi' at Room 2" + on + " olid:\"P1\" olstoreid:\"\" triggers:\"Ann;Bob\"",
                "app:outlook type:meeting shown:\"Kick-off\" match:\"Kick-off" + on + " olid:\"M1\" olstoreid:\"\" triggers:\"\"" }, sent);
        }

        [Fact]
        public void WhenGumNotesRunsTheAddinStartsItWithTheCommandLine()
        {
            string folder = Path.Combine(Path.GetTempPath(), "gumnotes-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Copying /bin/sleep under the name gumnotes and running it for 30 seconds keeps a
            // live process of that name while the selection change is raised; /bin/sleep and /proc
            // tie this test to Linux.
            File.Copy("/bin/sleep", Path.Combine(folder, "gumnotes"));
            Process running = Process.Start(Path.Combine(folder, "gumnotes"), "30");
            // This finds a process whose /proc cmdline holds both GumNotes.exe and type:mail; a
            // process that exits before its file is read throws IOException and counts as no
            // match.
            Func<Process> started = () => Process.GetProcesses().FirstOrDefault(p =>
            {
                try { string c = File.ReadAllText("/proc/" + p.Id + "/cmdline"); return c.Contains("GumNotes.exe") && c.Contains("type:mail"); }
                catch (IOException) { return false; }
            });
            try
            {
                Component<ADXOutlookAppEvents>().RaiseExplorerSelectionChange(Selected(Mail()));
                Process gumNotes = null;
                // It polls at most 50 times at 100 ms, about five seconds, because the started
                // process need not be listed the moment the raise returns.
                for (int i = 0; i < 50 && gumNotes == null; i++) { System.Threading.Thread.Sleep(100); gumNotes = started(); }
                Assert.NotNull(gumNotes);
                gumNotes.Kill();
            }
            finally
            {
                running.Kill();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void WordDocumentSendsItsNameAndPath()
        {
            ADXWordAppEvents word = Component<ADXWordAppEvents>();
            Word._Document doc = new Word._Document { Name = "Report.docx", FullName = "/home/ann/Report.docx" };
            string line = "app:word type:Document shown:\"Report.docx\" match:\"/home/ann/Report.docx\" filename:\"/home/ann/Report.docx\" triggers:\"Report.docx\"";
            Assert.Equal(new[] { line, line }, Sent_(() => { word.RaiseDocumentOpen(doc); word.RaiseWindowActivate(doc, null); }));
        }

        [Fact]
        public void ExcelWorkbookSendsItsNameAndPathAndNoWorkbookNothing()
        {
            ADXExcelAppEvents excel = Component<ADXExcelAppEvents>();
            Excel._Workbook book = new Excel._Workbook { Name = "Budget.xlsx", FullName = "/home/ann/Budget.xlsx" };
            string line = "app:excel type:Document shown:\"Budget.xlsx\" match:\"/home/ann/Budget.xlsx\" filename:\"/home/ann/Budget.xlsx\" triggers:\"Budget.xlsx\"";
            Assert.Equal(new[] { line, line }, Sent_(() => { excel.RaiseWindowActivate(book, null); excel.RaiseSheetActivate(new Excel._Worksheet { Parent = book }); }));
            // A null sheet and an object that is not a worksheet both pass without a line.
            Assert.Empty(Sent_(() => { excel.RaiseSheetActivate(null); excel.RaiseSheetActivate("a sheet"); }));
        }

        [Fact]
        public void RegisterStartupAndErrorsFollowTheHost()
        {
            // AddinKey gives the registry path for the Outlook host; registering must create it
            // under HKCU and unregistering must remove it.
            string key = ADXAddinModule.AddinKey(ADXOfficeHostApp.ohaOutlook, typeof(AddinModule));
            AddinModule.AddinRegister(typeof(AddinModule));
            Assert.NotNull(Registry.CurrentUser.OpenSubKey(key));
            AddinModule.AddinUnregister(typeof(AddinModule));
            Assert.Null(Registry.CurrentUser.OpenSubKey(key));

            // StartupPath is cleared first to show that Startup sets it itself, to the AppDomain
            // base directory; the start offset limits the log checks to this new module and
            // RaiseError.
            ApplicationBaseCaller.StartupPath = "";
            int start = Logger.LOG.Length;
            new AddinModule().Startup(null);
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, ApplicationBaseCaller.StartupPath);
            // An error is logged as "error", its message, a space and the inner message:
            // "errorboom inner" here.
            module.RaiseError(new Exception("boom", new Exception("inner")));
            string log = Logger.LOG.Substring(start);
            Assert.Contains("Initialize at:" + ApplicationBaseCaller.StartupPath, log);
            Assert.Contains("startup at:" + ApplicationBaseCaller.StartupPath, log);
            Assert.Contains("errorboom inner", log);
        }

        [Fact]
        public void PathsInsideADiskShareBecomeUncAndOthersStay()
        {
            Assert.Equal("/home/ann/a.docx", AddinModule.GetUNCPath("/home/ann/a.docx"));
            ShareCollection shares = new ShareCollection();
            shares.Add(new Share("Data", @"C:\Data", ShareType.Disk));
            shares.Add(new Share("Docs", @"C:\Data\Docs\", ShareType.Disk));
            shares.Add(new Share("Print", @"C:\Print", ShareType.Printer));
            string machine = @"\\" + Environment.MachineName;
            // The lower-case path lies in both disk shares; the deeper Docs share wins despite its
            // trailing backslash, and the rest, x\a.docx, is appended to \\machine\Docs.
            Assert.Equal(machine + @"\Docs\x\a.docx", shares.ToUnc(@"c:\data\docs\x\a.docx"));
            Assert.Equal(machine + @"\Data\a.xlsx", shares.ToUnc(@"C:\Data\a.xlsx"));
            // C:\Database starts with the characters of C:\Data but is not inside it, so it stays
            // local; the printer share is never used.
            Assert.Equal(@"C:\Database\a.xlsx", shares.ToUnc(@"C:\Database\a.xlsx"));
            Assert.Equal(@"C:\Print\a.txt", shares.ToUnc(@"C:\Print\a.txt"));
        }
    }

    public class ColumnTests
    {
        [Fact]
        public void ColumnGivesItsInfoAndItemDataWhileRegistered()
        {
            ColumnExtension1.Register(typeof(ColumnExtension1));
            Assert.True(ColumnExtension.IsRegistered(typeof(ColumnExtension1)));
            ColumnExtension1 column = new ColumnExtension1();
            // Index 0 is the only column: it carries the GumNotes title and description, and index
            // 1 gives null for both column info and item data.
            ColumnInfoEventArgs info = column.GetColumnInfo(0);
            Assert.Equal("GumNotes", info.ColumnTitle);
            Assert.Equal("Notes related to this file", info.ColumnDescription);
            Assert.Null(column.GetColumnInfo(1));
            Assert.Equal("21", column.GetItemData(0, "/home/ann/Report.docx"));
            Assert.Null(column.GetItemData(1, "/home/ann/Report.docx"));
            ColumnExtension1.UnRegister(typeof(ColumnExtension1));
            Assert.False(ColumnExtension.IsRegistered(typeof(ColumnExtension1)));
        }
    }
}
