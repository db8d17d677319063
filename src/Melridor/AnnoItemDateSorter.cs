/*
 * Orders annotation items by modification time, newest first, as a non-generic comparer for sorts
 * such as ArrayList.Sort.
 */
namespace Melridor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class AnnoItemDateSorter : IComparer
    {
        public AnnoItemDateSorter()
        {
        }

        public int Compare(object x, object y)
        {
            AnnotationItem item1 = x as AnnotationItem;
            AnnotationItem item2 = y as AnnotationItem;
            // Comparing y's ticks against x's reverses the natural order.
            return (item2.ModifiedDate.Ticks).CompareTo(item1.ModifiedDate.Ticks);
        }
    }
}
