/*
 * Declares a subset of the Outlook object model as local COM interfaces and enums: mail, contact
 * and appointment items that can be displayed, a mail item's recipients, subject, body and
 * attachments, and a namespace lookup by entry ID. The ComImport, Guid and TypeIdentifier
 * attributes let the runtime treat each declaration as equivalent to the Outlook type with the
 * same identity. Each DispId names the member that Outlook dispatches the call to.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, 
Guid("0006303C-0000-0000-C000-000000000046"), DefaultMember("Item"), TypeIdentifier]
    public interface Attachments : IEnumerable
    {
        /// <summary>
        /// Every argument goes over COM as a VARIANT, and the Optional ones may be omitted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x65)]
        Attachment Add([In, MarshalAs(UnmanagedType.Struct)] object Source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Position, [Optional, In, MarshalAs(UnmanagedType.Struct)] object DisplayName);
    }

    /// <summary>
    /// An attachment that Attachments.Add returns; nothing here reads its members.
    /// </summary>
    public interface Attachment
    {
    }

    /// <summary>
    /// These numbers, gaps included, are the integers passed to Outlook, so renumbering them
    /// changes what Outlook receives.
    /// </summary>
    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlAttachmentType")]
    public enum OlAttachmentType
    {
        olByValue = 1,
        olByReference = 4,
        olEmbeddeditem = 5,
        olOLE = 6
    }

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlBodyFormat")]
    public enum OlBodyFormat
    {
        olFormatUnspecified = 0,
        olFormatPlain = 1,
        olFormatHTML = 2,
        olFormatRichText = 3
    }

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlItemType")]
    public enum OlItemType
    {
        olMailItem = 0,
        olAppointmentItem = 1,
        olContactItem = 2,
        olTaskItem = 3,
        olJournalItem = 4,
        olNoteItem = 5,
        olPostItem = 6,
        olDistributionListItem = 7,
        olMobileItemSMS = 11,
        olMobileItemMMS = 12
    }

    [ComImport, TypeIdentifier, Guid("00063033-0000-0000-C000-000000000046")]
    public interface _AppointmentItem
    {
        /// <summary>
        /// Modal is an optional VARIANT; all three item interfaces declare Display with the same
        /// DispId, 0xf0a6.
        /// </summary>
        [DispId(0xf0a6)]
        void Display([Optional, In, MarshalAs(UnmanagedType.Struct)] object Modal);
    }

    [ComImport, Guid("00063021-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _ContactItem
    {
        [DispId(0xf0a6)]
        void Display([Optional, In, MarshalAs(UnmanagedType.Struct)] object Modal);
    }

    [ComImport, Guid("00063034-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _MailItem
    {
        [DispId(0xf0a6)]
        void Display([Optional, In, MarshalAs(UnmanagedType.Struct)] object Modal);

        Attachments Attachments { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0xf815)] get; }

        /// <summary>
        /// Strings cross as BSTRs, and the getter and setter share one DispId, as with the other
        /// properties here.
        /// </summary>
        string Body { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x9100)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x9100)] set; }

        /// <summary>
        /// Takes an OlBodyFormat value, for example olFormatHTML (2).
        /// </summary>
        OlBodyFormat BodyFormat { [DispId(0xfa49)] get; [param: In] [DispId(0xfa49)] set; }

        string Subject { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x37)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x37)] set; }

        string To { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0xe04)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0xe04)] set; }
    }

    [ComImport, TypeIdentifier, Guid("00063002-0000-0000-C000-000000000046")]
    public interface _NameSpace
    {
        /// <summary>
        /// The item comes back as a plain IDispatch object, so cast it to one of the item
        /// interfaces above to use it; EntryIDStore is optional.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x2109)]
        object GetItemFromID([In, MarshalAs(UnmanagedType.BStr)] string EntryIDItem, [Optional, In, MarshalAs(UnmanagedType.Struct)] object EntryIDStore);
    }
}
