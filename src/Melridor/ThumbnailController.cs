/*
 * Event data carrying a row index and a file path, and the delegate that receives it.
 */
using System;
using System.Windows.Forms;

namespace Melridor
{
    #region ThumbnailController EventArgs
    // ThumbnailController custom events
    public class ThumbnailControllerEventArgs : EventArgs
    {
        /// <summary>
        /// Unset fields stay 0 and null.
        /// </summary>
        public int rowIndexInt;
        public string filePathStr;
        public ThumbnailControllerEventArgs()
        {
        }
    }
    #endregion

    #region ThumbnailController Event Handler
    public delegate void ThumbnailControllerEventHandler(object sender,
        ThumbnailControllerEventArgs e);
    #endregion
}
