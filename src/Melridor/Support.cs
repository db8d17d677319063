using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Melridor
{
    public class Support
    {
        /// <summary>
        /// Draws the text in the bounds, with each place where the search text or the keyword
        /// stands (case-insensitive) filled in the highlight colour behind it.
        /// </summary>
        public static void DrawWithHighlighting(string text, string search, string keyword,
            Rectangle bounds, Graphics g, Font font, Color color, StringFormat format,
            TextFormatFlags flags)
        {
            List<CharacterRange> ranges = new List<CharacterRange>();
            AddRanges(ranges, text, search);
            AddRanges(ranges, text, keyword);
            if (ranges.Count > 0)
            {
                // GDI+ measures at most 32 ranges at once.
                if (ranges.Count > 32) ranges.RemoveRange(32, ranges.Count - 32);
                format.SetMeasurableCharacterRanges(ranges.ToArray());
                foreach (Region r in g.MeasureCharacterRanges(text, font, bounds, format))
                    g.FillRegion(Brushes.Yellow, r);
            }
            TextRenderer.DrawText(g, text, font, bounds, color, flags);
        }

        private static void AddRanges(List<CharacterRange> ranges, string text, string part)
        {
            if (string.IsNullOrEmpty(part)) return;
            int i = text.IndexOf(part, StringComparison.OrdinalIgnoreCase);
            while (i != -1)
            {
                ranges.Add(new CharacterRange(i, part.Length));
                i = text.IndexOf(part, i + part.Length, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
