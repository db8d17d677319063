/*
 * Repeat kinds a reminder timer can take.
 */
namespace Melridor
{
    public enum RecurrenceType
    {
        None,
        Once,
        Daily,
        Monthly,
        Yearly,
        Every
    }
}
