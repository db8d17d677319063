/*
 * Kinds of note trigger; Regular is the only one.
 */
namespace Melridor
{
    public enum TriggerEnum
    {
        Regular
    }
}
