namespace Melridor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Sorts newest modification first. A null or non-AnnotationItem argument throws.
    /// </summary>
    public class AnnoItemDateSorter : IComparer
    {
        public AnnoItemDateSorter()
        {
        }

        public int Compare(object x, object y)
        {
            AnnotationItem photo1 = x as AnnotationItem;
            AnnotationItem photo2 = y as AnnotationItem;
            // The operands are swapped to give descending ticks, for example 200 sorts before 100.
            return (photo2.ModifiedDate.Ticks).CompareTo(photo1.ModifiedDate.Ticks);
        }
    }
}
