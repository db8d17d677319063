/*
 * Exercises the note library through xUnit facts covering several areas: saving and reloading
 * AnnotationList as XML, Trigger subject matching, reminder due checks, stored settings and string
 * encoding helpers, invitation and registration helpers, and the support classes for encryption,
 * COM tallies, process log items and logging. Tests that touch the notes file or stored settings
 * start with Ui.Reset, so leftover state from another test cannot change their result. Tests that
 * read Logger.LOG first note its length and check only the text appended after it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Melridor;
using Xunit;

namespace GumNotes.Tests
{
    public class NotesFileTests
    {
        /// <summary>
        /// Builds one note with every persisted field set, saves it with one visit, then reloads it
        /// and compares field by field; the raw XML check shows the creation date is written as a
        /// tick count.
        /// </summary>
        [Fact]
        public void SaveAndLoadKeepNotesWithTimerTriggerAndVisits()
        {
            // Reset(true) clears stored values, deletes any notes file and saves default settings
            // before the note is built.
            Ui.Reset(true);
            AnnotationItem item = Ui.Note("call Bob", "Plan from Bob", 5);
            item.Keywords = "plan;bob";
            item.SNKey = "sn1";
            item.BackColor = Color.FromArgb(255, 10, 20, 30);
            // The non-zero milliseconds make the equality after reloading fail unless full tick
            // precision survives the round trip.
            item.CreationDate = new DateTime(2010, 1, 2, 3, 4, 5, 6);
            item.Trigger.SecondaryTriggers = "Bob;Plan";
            item.Timer.Interval = RecurrenceType.Once;
            item.Timer.OneTimeDueDate = new DateTime(2030, 5, 6, 10, 30, 0);
            AnnotationList list = new AnnotationList();
            list.AddItem(item);
            list.AddVisit(new VisitItem { Trigger = "Plan", Date = new DateTime(2011, 2, 3) });
            Assert.True(list.SaveToFile(Ui.NotesPath));
            Assert.Contains("<CreationDate>" + item.CreationDate.Ticks + "</CreationDate>", File.ReadAllText(Ui.NotesPath));

            AnnotationList loaded = AnnotationList.LoadFromFile(Ui.NotesPath);
            AnnotationItem back = loaded.GetItem(item.MYID);
            // Comparing two arrays checks seven fields in one assertion; User is "ann" because
            // Ui.Note sets it.
            Assert.Equal(new object[] { "call Bob", "plan;bob", "sn1", "ann", item.BackColor, item.CreationDate, item.ModifiedDate },
                new object[] { back.PlainText, back.Keywords, back.SNKey, back.User, back.BackColor, back.CreationDate, back.ModifiedDate });
            // ToString carries both the ID and the secondary triggers, as
            // CopyAndToStringCarryBothParts shows, so one comparison covers both parts.
            Assert.Equal(item.Trigger.ToString(), back.Trigger.ToString());
            Assert.Equal(RecurrenceType.Once, back.Timer.Interval);
            Assert.Equal(item.Timer.OneTimeDueDate, back.Timer.OneTimeDueDate);
            Assert.Equal(new DateTime(2011, 2, 3), loaded.GetVisit("Plan").Date);
            // GetKeywords splits the stored string on semicolons, so "plan;bob" gives two entries
            // in their stored order.
            Assert.Equal(new[] { "plan", "bob" }, back.GetKeywords());
        }

        /// <summary>
        /// A missing file and a truncated XML file both load as null instead of throwing, and each
        /// failure logs an "xml read" line naming the exception type.
        /// </summary>
        [Fact]
        public void MissingOrBrokenFileLoadsAsNullAndIsLogged()
        {
            Ui.Reset(true);
            // Only log text written after this point is checked, so entries from earlier tests
            // cannot satisfy the assertions.
            int start = Logger.LOG.Length;
            Assert.Null(AnnotationList.LoadFromFile(Ui.NotesPath));
            // The cut-off XML makes XmlSerializer fail, and it reports that as an
            // InvalidOperationException.
            File.WriteAllText(Ui.NotesPath, "<AnnotationList><Entries><AnnotationItem><CreationDate>x");
            Assert.Null(AnnotationList.LoadFromFile(Ui.NotesPath));
            Assert.Contains("xml read System.IO.FileNotFoundException", Logger.LOG.Substring(start));
            Assert.Contains("xml read System.InvalidOperationException", Logger.LOG.Substring(start));
        }

        /// <summary>
        /// AddItem and AddItems append without removing duplicates, and the lookups and
        /// RemoveItemMyID act on the first matching entry.
        /// </summary>
        [Fact]
        public void LookupsAddAndRemoveWorkOnTheFirstMatch()
        {
            AnnotationItem a = Ui.Note("a", "", 1), b = Ui.Note("b", "", 2);
            b.SNKey = "k";
            AnnotationList list = new AnnotationList(), other = new AnnotationList();
            list.AddItem(a);
            other.AddItem(b);
            other.AddItem(a);
            // AddItems appends the other list's entries in their order after a, giving a, b, a.
            list.AddItems(other);
            Assert.Equal(new[] { a, b, a }, list.Entries);
            Assert.Same(b, list.GetItemBYSNKey("k"));
            Assert.Null(list.GetItemBYSNKey("none"));
            Assert.Null(list.GetItem("none"));
            // Only the first a is removed; the later duplicate stays, leaving b, a.
            list.RemoveItemMyID(a.MYID);
            Assert.Equal(new[] { b, a }, list.Entries);
            // Writing through Entries leaves the list unchanged, so each read of Entries returns a
            // separate collection.
            list.Entries[0] = a;
            Assert.Same(b, list.Entries[0]);
            list.AddVisit(new VisitItem { Trigger = "Plan" });
            // Visit lookup by trigger is case-sensitive: "Plan" was stored, but "plan" finds
            // nothing.
            Assert.Null(list.GetVisit("plan"));
        }
    }

    public class TriggerTests
    {
        /// <summary>
        /// NormSubject strips repeated or mixed English and German reply and forward prefixes,
        /// lowercases the rest and drops the tail from the underscores on; GetTopic likewise drops
        /// an underscore and trailing number.
        /// </summary>
        [Fact]
        public void NormSubjectAndGetTopicStripPrefixesAndTails()
        {
            Assert.Equal("plan", Trigger.NormSubject("RE: AW: Plan___x"));
            Assert.Equal("plan", Trigger.NormSubject("Fwd: WG: Betreff: Subject: Plan"));
            Assert.Equal("report", Trigger.GetTopic("Re: Report_12"));
        }

        [Fact]
        public void MatchesWholeIdNormalizedIdAndSecondaryTriggers()
        {
            // The trigger built from a "match:" entry matches its subject ignoring case, and also
            // the normalized form "Plan".
            Trigger t = new Trigger(new ProcessInfo(new[] { "match:RE: Plan" }));
            // The blank part between semicolons does not make every title match, as the "Holiday"
            // check shows.
            t.SecondaryTriggers = "Bob; ;Budget";
            Assert.True(t.Matches("re: plan"));
            Assert.True(t.Matches("Plan"));
            // The title matches through the Budget part even with a reply prefix before it and
            // text after it.
            Assert.True(t.Matches("AW: Budget 2010"));
            Assert.False(t.Matches("Holiday"));
            Assert.False(t.Matches(""));
            // A ProcessInfo entry with a different prefix yields a trigger that does not match the
            // same subject.
            Assert.False(new Trigger(new ProcessInfo(new[] { "app:outlook" })).Matches("Plan"));
        }

        [Fact]
        public void CopyAndToStringCarryBothParts()
        {
            // ToString writes each part with a leading plus, separated by a space; changing the
            // original after Copy leaves the copy unchanged.
            Trigger t = new Trigger { ID = "Plan", SecondaryTriggers = "Bob" };
            Trigger c = t.Copy();
            t.ID = "changed";
            Assert.Equal("+Plan +Bob", c.ToString());
        }
    }

    public class ReminderTests
    {
        /// <summary>
        /// With no interval set, IsDue is false and due is MinValue; Once becomes due when the time
        /// reaches OneTimeDueDate and reports that date in due; Daily is due at once and leaves due
        /// at MinValue.
        /// </summary>
        [Fact]
        public void IsDueFollowsTheInterval()
        {
            DateTime now = new DateTime(2020, 1, 1), due;
            AnnotationItem item = new AnnotationItem();
            Assert.False(item.IsDue(now, out due));
            Assert.Equal(DateTime.MinValue, due);
            item.Timer.Interval = RecurrenceType.Once;
            item.Timer.OneTimeDueDate = now.AddDays(1);
            Assert.False(item.IsDue(now, out due));
            Assert.Equal(now.AddDays(1), due);
            Assert.True(item.IsDue(now.AddDays(1), out due));
            item.Timer.Interval = RecurrenceType.Daily;
            Assert.True(item.IsDue(now, out due));
            Assert.Equal(DateTime.MinValue, due);
        }

        [Fact]
        public void CopyIsIndependent()
        {
            // Copy takes the interval and due date into a new pattern, so changing the original
            // afterwards does not reach the copy.
            TimerPattern t = new TimerPattern { Interval = RecurrenceType.Once, OneTimeDueDate = new DateTime(2030, 1, 1) };
            TimerPattern c = t.Copy();
            t.Interval = RecurrenceType.None;
            Assert.Equal(RecurrenceType.Once, c.Interval);
            Assert.Equal(new DateTime(2030, 1, 1), c.OneTimeDueDate);
        }
    }

    public class RegistryTests
    {
        [Fact]
        public void ValuesAreStoredReadAndCleared()
        {
            RS.ClearReg();
            Assert.Equal("", RS.GetValueRegistry("k"));
            Assert.Equal("", RS.GetValueRegistry(null));
            RS.SetValueRegistry("k", "v");
            Assert.Equal("v", RS.GetValueRegistry("k"));
            RS.ClearReg();
            Assert.Equal("", RS.GetValueRegistry("k"));
        }

        [Fact]
        public void SettingsOLEnabledIsStoredAndReadBack()
        {
            RS.ClearReg();
            Assert.False(Settings.IsStored());
            Assert.True(Settings.Load().OLEnabled);
            new Settings { OLEnabled = false }.Save();
            Assert.True(Settings.IsStored());
            Assert.False(Settings.Load().OLEnabled);
        }

        [Fact]
        public void ObfuscatePairsRoundTripAndRefuseTampering()
        {
            Assert.Equal("12345", RS.DefuscateA(RS.ObfuscateA("12345")));
            Assert.Equal("", RS.DefuscateA(RS.ObfuscateA("12345") + "9"));
            Assert.Equal("", RS.DefuscateA("12345"));
            Assert.Equal("", RS.ObfuscateA("abc"));
            Assert.Equal("ABC", RS.DefuscateC(RS.ObfuscateC("abc")));
            Assert.Equal("x", RS.DefuscateString(RS.ObfuscateString("x")));
            Assert.Equal("", RS.DefuscateString(null));
            Assert.Equal("1", RS.ObfuscateD(true));
        }

        [Fact]
        public void BoolHelpersReadTheStoredForms()
        {
            Assert.True(RS.DefuscateBool(RS.ObfuscateBool(true), false));
            Assert.False(RS.DefuscateBool(RS.ObfuscateBool(false), true));
            Assert.True(RS.DefuscateBool(" ", true));
            Assert.False(RS.DefuscateBool(null, true));
            Assert.Equal(BoolValue.Unknown, RS.DefuscateBool(""));
            Assert.Equal(BoolValue.True, RS.DefuscateBool("1"));
            Assert.Equal(BoolValue.False, RS.DefuscateBool("0"));
            Assert.True(RS.isTrue(BoolValue.True) && RS.isFalse(BoolValue.False) && RS.AsBool(BoolValue.True));
            int start = Logger.LOG.Length;
            // AsBool turns Unknown into false and logs a line starting with "As bool".
            Assert.False(RS.AsBool(BoolValue.Unknown));
            Assert.StartsWith("As bool", Logger.LOG.Substring(start));
        }
    }

    public class InvitationTests
    {
        [Fact]
        public void RegistrationLinksAreBuiltEscapedAndLogged()
        {
            int start = Logger.LOG.Length;
            Assert.False(InvitationsSupport.RequestBetaRegistration("Ann Lee", "GN1", "id&1", "ann@acme.com"));
            InvitationsSupport.RequestBetaTeam("Bob", "x", "y", "bob@acme.com");
            string log = Logger.LOG.Substring(start);
            Assert.Contains("send: " + ApplicationBaseCaller.CONST_WebLinkGetRegistration + "?id=id%261&email=ann%40acme.com&inv=GN1&name=Ann%20Lee", log);
            Assert.Contains("send: " + ApplicationBaseCaller.CONST_WebLinkGetRegistration + "?id=A&email=bob%40acme.com&inv=B&name=Bob", log);
        }

        [Fact]
        public void EmailsAndInvitationsAreChecked()
        {
            Assert.True(InvitationsSupport.IsValidEmail("ann.lee@acme.com"));
            Assert.False(InvitationsSupport.IsValidEmail("ann@acme.xyz"));
            Assert.False(InvitationsSupport.IsValidEmail(""));
            string invitation = InvitationsSupport.CreateInvitation("GN0000000000team", 7);
            Assert.True(InvitationsSupport.IsValidInvitation(invitation));
            Assert.False(InvitationsSupport.IsValidInvitation(invitation.Substring(0, 12) + "other"));
            Assert.False(InvitationsSupport.IsValidInvitation(""));
            Assert.Equal("", InvitationsSupport.CreateInvitation("short", 1));
        }

        [Fact]
        public void RegistrationRefusesAnEmptyOrWrongKey()
        {
            Assert.False(InvitationsSupport.IsValidBetaRegistration("", "ann@acme.com", "pc1", "GN1"));
            Assert.False(InvitationsSupport.IsValidBetaRegistration("13776252", "ann@acme.com", "pc1", "GN1"));
        }
    }

    public class SupportTests
    {
        /// <summary>
        /// An empty class gives the COM tallies a type name of its own to count under.
        /// </summary>
        class Tallied { }

        [Fact]
        public void CryptRoundTripsAndRefusesNonBase64()
        {
            string secret = Crypt.Encrypt("GumNotes ü");
            Assert.NotEqual("GumNotes ü", secret);
            Assert.Equal("GumNotes ü", Crypt.Decrypt(secret));
            Assert.Equal("", Crypt.Decrypt("not base64!"));
        }

        [Fact]
        public void COMSupportTalliesAddsAndReleases()
        {
            int added = COMSupport.COMAdded, removed = COMSupport.COMRemoved;
            for (int i = 0; i < 3; i++) COMSupport.AddCOMObjectToRelease(new Tallied());
            COMSupport.ReleaseCOM(new Tallied());
            COMSupport.ReleaseCOM(new Tallied());
            Assert.Equal(added + 3, COMSupport.COMAdded);
            Assert.Equal(removed + 2, COMSupport.COMRemoved);
            Assert.Contains(typeof(Tallied).ToString() + " +3 -2; ", COMSupport.GetOverview());
            COMSupport.ReleaseCOM(new Tallied());
            Assert.DoesNotContain(typeof(Tallied).ToString(), COMSupport.GetOverview());
        }

        [Fact]
        public void ProcessLogItemRoundTripsAsTicksAndCopies()
        {
            ProcessLogItem item = new ProcessLogItem { ID = "Plan", OriginalTitle = "Plan - Mail",
                Start = new DateTime(2010, 1, 1), Length = TimeSpan.FromSeconds(2.5) };
            XmlSerializer s = new XmlSerializer(typeof(ProcessLogItem));
            StringWriter w = new StringWriter();
            s.Serialize(w, item);
            // Start is written as its tick count, the ticks of the date set above, not as
            // formatted text.
            Assert.Contains("<Start>633979008000000000</Start>", w.ToString());
            ProcessLogItem back = (ProcessLogItem)s.Deserialize(new StringReader(w.ToString()));
            Assert.Equal(item.GetOverview(), back.GetOverview());
            Assert.Equal("Plan - Mail", back.Copy().OriginalTitle);
            // The overview ends with the length padded to three integer digits and one decimal,
            // then the ID.
            Assert.EndsWith(" 002.5s Plan", item.Copy().GetOverview());
        }

        [Fact]
        public void LoggerAppendsStampedLinesAndKeepsTheBuffer()
        {
            string path = Logger.GetLogPath();
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GumNotes", "gumnotesaddinlog.txt"), path);
            Logger.LogToFile("first\r\nsecond");
            Logger.Debug("failed", new Exception("inner text"));
            string[] lines = File.ReadAllLines(path);
            Assert.EndsWith(ApplicationBaseCaller.VERSION + " first second", lines[lines.Length - 2]);
            Assert.EndsWith(ApplicationBaseCaller.VERSION + " failed System.Exception: inner text", lines[lines.Length - 1]);
            Assert.Contains("first\r\nsecond\r\n", Logger.LOG);
        }
    }
}
