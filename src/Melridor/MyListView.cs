/*
 * An owner-drawn details list view that paints each sub item itself so that text matching the
 * current search string is highlighted. SetSearchString stores the string and repaints the
 * control. The DrawSubItem handler fills the selection or default background, picks a keyword from
 * the row's AnnotationItem tag, and hands the text, search string and keyword to
 * Support.DrawWithHighlighting. Column headers use default drawing, and the first column gets a
 * colour swatch when the note's back colour differs from ApplicationBaseCaller.CONST_BACKCOLOR.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Melridor
{
	public class MyListView : ListView
	{
        /// <summary>
        /// Must stay non-null, because drawing calls ToLower on it for every sub item.
        /// </summary>
        public string _searchstring = "";
        private IContainer components = null;

		public MyListView()
		{
            InitializeComponent();
            FullRowSelect = true;//highlight whole row
            BorderStyle = BorderStyle.None;
            // Needed so the DrawSubItem and DrawColumnHeader handlers below are raised.
            OwnerDraw = true;
            this.DoubleBuffered = true;//avoid flicker
            View = View.Details;
            this.DrawSubItem += new DrawListViewSubItemEventHandler(this.MyListView_DrawSubItem);
            this.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.MyListView_DrawColumnHeader);
		}

        private void MyListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Headers are left to the default renderer; only cells get custom drawing.
            e.DrawDefault = true;
        }

        public void SetSearchString(string s)
        {
            _searchstring = s;
            this.Refresh();
        }
        #region Text highlighting
        private void MyListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.Item.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            }
            else e.DrawBackground();


            // Each row's Tag must hold an AnnotationItem, since note is used directly below.
            AnnotationItem note = e.Item.Tag as AnnotationItem;
            string[] keywords = note.GetKeywords();
            string keyword = "";
            // Case-insensitive containment test in which the last matching keyword wins; e.g.
            // search "red apple" with keywords "red" and "apple" gives "apple", and no match
            // leaves keyword empty.
            for (int i = 0; i < keywords.Length; i++)
            {
                if (_searchstring.ToLower().Contains(keywords[i].ToLower()))
                {
                    keyword = keywords[i];
                }
            }


            string txt = e.SubItem.Text;
            Color textcolor = this.ForeColor;
            // A sub item's Tag, when set, must be a Color that overrides the list's ForeColor.
            if (e.SubItem.Tag != null) textcolor = (Color)e.SubItem.Tag;

            Rectangle layoutRectangle = e.Bounds;
            StringFormat drawFormat = new StringFormat();
            drawFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
            TextFormatFlags txtformat = TextFormatFlags.SingleLine;
            Support.DrawWithHighlighting(txt, _searchstring, keyword, layoutRectangle, e.Graphics,
                this.Font, textcolor, drawFormat, txtformat);
            drawFormat.Dispose();

            // The 8x8 swatch sits 4 pixels in from the cell's top-left corner and is drawn after
            // the text, so it paints over it.
            if (e.ColumnIndex == 0 && note.BackColor != ApplicationBaseCaller.CONST_BACKCOLOR)
            {
                using (SolidBrush swatch = new SolidBrush(note.BackColor))
                    e.Graphics.FillRectangle(swatch, new Rectangle(e.Bounds.X + 4, e.Bounds.Y + 4, 8, 8));
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "MyListView";
            this.Size = new System.Drawing.Size(299, 265);
            this.ResumeLayout(false);
        }
	}
}
