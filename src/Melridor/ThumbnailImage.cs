/*
 * Event data and delegate for thumbnail events; the page status starts at the undefined value of
 * -1.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Melridor
{
    public class ThumbnailImage
    {
        public const int PAGE_STATUS_UNDEFINED = -1;
    }

    #region Custom event argument
    public class ThumbnailImageEventArgs : EventArgs
    {
        public int pageStatus = ThumbnailImage.PAGE_STATUS_UNDEFINED;
        public ThumbnailImage myThumbnail = null;
        public int oldIndex;
        /// <summary>
        /// oldIndex starts at 0 and deselect at false unless the raiser sets them.
        /// </summary>
        public bool deselect;

        public ThumbnailImageEventArgs()
        {
        }
    }
    #endregion

    #region Custom event handler
    public delegate void ThumbnailImageEventHandler(object sender,
        ThumbnailImageEventArgs e);
    #endregion
}
