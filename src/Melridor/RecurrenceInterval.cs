/*
 * Time units a repeating reminder can count in.
 */
namespace Melridor
{
    public enum RecurrenceInterval
    {
        Minute,
        Hour,
        Week,
        Day
    }
}
