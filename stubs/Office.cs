// Stand-in for the Office interop objects that the add-in reads (Outlook, Word, Excel): plain
// objects that carry what the host gives them. Office itself can't be had here.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public interface _Application { }

    public class MailItem
    {
        public string Subject { get; set; }
        public string SenderName { get; set; }
        public System.DateTime SentOn { get; set; }
        public string ConversationTopic { get; set; }
        public string EntryID { get; set; }
    }

    public class ContactItem
    {
        public string FullName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string Email1Address { get; set; }
        public string EntryID { get; set; }
    }

    public class AppointmentItem
    {
        public string Subject { get; set; }
        public string Location { get; set; }
        public System.DateTime Start { get; set; }
        public string RequiredAttendees { get; set; }
        public string EntryID { get; set; }
    }

    public class MeetingItem
    {
        public string Subject { get; set; }
        public System.DateTime ReminderTime { get; set; }
        public string EntryID { get; set; }
    }

    /// <summary>The items selected in an explorer; Item counts from 1, as Office does.</summary>
    public class Selection
    {
        private readonly List<object> _items;
        public Selection(params object[] items) { _items = new List<object>(items); }
        public int Count { get { return _items.Count; } }
        public object Item(int index) { return _items[index - 1]; }
    }

    public class Explorer
    {
        public Selection Selection { get; set; }
    }

    public class Inspector
    {
        public object CurrentItem { get; set; }
    }
}

namespace Microsoft.Office.Interop.Word
{
    public class _Document
    {
        public string Name { get; set; }
        public string FullName { get; set; }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public class _Workbook
    {
        public string Name { get; set; }
        public string FullName { get; set; }
    }

    /// <summary>A sheet; its Parent is the workbook that holds it.</summary>
    public class _Worksheet
    {
        public object Parent { get; set; }
    }
}
