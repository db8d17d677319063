// Plays the two hosts of GumNotes' plug-ins, and no more: Office for the add-in (AddinModule),
// then Explorer for the column handler (ColumnExtension1). It prints the add-in's log, where each
// command line that the add-in built shows, and what the column handler gave back.
using System;
using System.Linq;
using AddinExpress.MSO;
using GumNotesOLConnector;
using LogicNP.EZShellExtensions;
using Melridor;
using Outlook = Microsoft.Office.Interop.Outlook;

static class Example
{
    /// <summary>
    /// Takes the first component of type T from the module's container. First throws
    /// InvalidOperationException when there is none, so each type asked for here must be one the
    /// module adds.
    /// </summary>
    static T Component<T>(AddinModule module)
    {
        return module.GetContainer().Components.OfType<T>().First();
    }

    static void Main()
    {
        // LOG is read as one growing string, so its length here marks where this run's entries
        // begin and the Substring at the end prints only those.
        int logStart = Logger.LOG.Length;
        AddinModule.AddinRegister(typeof(AddinModule));
        AddinModule module = new AddinModule();
        // Startup gets null as the host application, so the add-in sees no Office object except
        // the ones the events below hand it.
        module.Startup(null);

        ADXOutlookAppEvents outlook = Component<ADXOutlookAppEvents>(module);
        Outlook.MailItem mail = new Outlook.MailItem { Subject = "Plan", SenderName = "Bob",
            SentOn = new DateTime(2010, 1, 2, 10, 0, 0), ConversationTopic = "Plan", EntryID = "A1" };
        // The same mail is selected alone and then twice, so the log shows both a one-item and a
        // two-item selection.
        outlook.RaiseExplorerSelectionChange(new Outlook.Explorer { Selection = new Outlook.Selection(mail) });
        outlook.RaiseExplorerSelectionChange(new Outlook.Explorer { Selection = new Outlook.Selection(mail, mail) });
        // Each inspector event carries a different kind of item and a different folder name: a
        // contact, an appointment and a meeting.
        outlook.RaiseInspectorActivate(new Outlook.Inspector { CurrentItem = new Outlook.ContactItem { FullName = "Ann Lee",
            LastName = "Lee", CompanyName = "Acme", Email1Address = "ann@acme.example", EntryID = "C1" } }, "Contacts");
        outlook.RaiseInspectorActivate(new Outlook.Inspector { CurrentItem = new Outlook.AppointmentItem { Subject = "Review",
            Location = "Room 2", Start = new DateTime(2010, 2, 3, 9, 0, 0), RequiredAttendees = "Ann;Bob", EntryID = "P1" } }, "Calendar");
        outlook.RaiseInspectorActivate(new Outlook.Inspector { CurrentItem = new Outlook.MeetingItem { Subject = "Kick-off",
            ReminderTime = new DateTime(2010, 3, 4, 14, 30, 0), EntryID = "M1" } }, "Inbox");
        Component<ADXCommandBarButton>(module).RaiseClick();
        Component<ADXWordAppEvents>(module).RaiseDocumentOpen(
            new Microsoft.Office.Interop.Word._Document { Name = "Report.docx", FullName = "/home/ann/Report.docx" });
        Component<ADXExcelAppEvents>(module).RaiseSheetActivate(new Microsoft.Office.Interop.Excel._Worksheet { Parent =
            new Microsoft.Office.Interop.Excel._Workbook { Name = "Budget.xlsx", FullName = "/home/ann/Budget.xlsx" } });
        AddinModule.AddinUnregister(typeof(AddinModule));
        Console.WriteLine("Add-in log:");
        Console.WriteLine(Logger.LOG.Substring(logStart));

        ColumnExtension1.Register(typeof(ColumnExtension1));
        Console.WriteLine("Column handler registered: " + ColumnExtension.IsRegistered(typeof(ColumnExtension1)));
        ColumnExtension1 column = new ColumnExtension1();
        // Indexes 0 and 1 are asked for; a null answer prints "none", so an index the handler does
        // not offer still gives a line.
        for (int index = 0; index < 2; index++)
        {
            ColumnInfoEventArgs info = column.GetColumnInfo(index);
            Console.WriteLine("Column " + index + ": " + (info == null ? "none" : info.ColumnTitle + " (" + info.ColumnDescription + ")"));
        }
        // These paths are the FullName values that the Word and Excel events above gave the
        // add-in, and column 0 is asked for each of them.
        foreach (string path in new string[] { "/home/ann/Report.docx", "/home/ann/Budget.xlsx" })
            Console.WriteLine("Item data for " + path + ": " + column.GetItemData(0, path));
        ColumnExtension1.UnRegister(typeof(ColumnExtension1));
        Console.WriteLine("Column handler registered: " + ColumnExtension.IsRegistered(typeof(ColumnExtension1)));
    }
}
