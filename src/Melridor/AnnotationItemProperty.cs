/*
 * Note properties a sorter can order by; Form2's columns use five.
 */
namespace Melridor
{
    public enum AnnotationItemProperty
    {
        CreationDate,
        Author,
        Text,
        Keywords,
        Color,
        ModifiedDate,
        DueDate
    }
}
