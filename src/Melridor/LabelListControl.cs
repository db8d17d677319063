/*
 * Event data and handler delegate for a change of an integer value, carrying both the old and the
 * new value.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Melridor
{
    #region Label List Control Change EventArgs
    public class LabelListEventArgs : EventArgs
    {
        /// <summary>
        /// Both stay -1 when the parameterless constructor is used and the raiser sets neither.
        /// </summary>
        public int OldValueInt = -1;
        public int NewValueInt = -1;

        public LabelListEventArgs()
        {
        }
        public LabelListEventArgs(int aOldValue, int aNewValue)
        {
            OldValueInt = aOldValue;
            NewValueInt = aNewValue;
        }
    }
    #endregion

    #region Label List Control Change Handler
    public delegate void LabelListControlChangeHandler(object sender,
        LabelListEventArgs e);
    #endregion
}
