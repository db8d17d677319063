/*
 * Three-state value in which True is 0, so default(BoolValue) is True.
 */
namespace Melridor
{
    public enum BoolValue
    {
        True = 0,
        False = 1,
        Unknown = 2
    }
}
