/*
 * Adds one column to the Windows shell's file views through the EZShellExtensions base class, and
 * is exposed to COM under the given Guid. The static Register and UnRegister methods run at COM
 * registration time and hand this type to the library. After that, the shell asks for column info
 * by index and for each item's cell text.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32;
using LogicNP.EZShellExtensions;

/// <summary>
/// Column handler for GumNotes
/// </summary>
namespace Melridor
{
    #region GumNotesColumnShExt
    [Guid("61B2D5BC-8643-4DD3-AB22-C286A4351FA9")]
    [ComVisible(true)]
    public class ColumnExtension1 : ColumnExtension
    {
        public ColumnExtension1()
            : base()
        {
        }

        protected override bool OnInitialize()
        {
            return true;
        }

        protected override bool OnGetColumnInfoEx(ColumnInfoEventArgs e)
        {
            // Only index 0 is described, so this extension defines a single column, and every
            // other index returns false.
            if (e.Index == 0)
            {
                e.ColumnTitle = "GumNotes";
                e.ColumnDescription = "Notes related to this file";
                return true;
            }
            else
                return false;
        }

        protected override string OnGetItemDataEx(ItemDataEventArgs e)
        {
            if (e.Index == 0)
            {
				// The cell text is the character count of the item's path: for example, C:\a.txt
				// gives "8".
				return e.Path.Length.ToString();
            }
            return null;
        }

        [ComRegisterFunction]
        public static void Register(Type t)
        {
            ColumnExtension.RegisterExtension(typeof(ColumnExtension1));
        }

        [ComUnregisterFunction]
        public static void UnRegister(Type t)
        {
            ColumnExtension.UnRegisterExtension(typeof(ColumnExtension1));
        }
    }
    #endregion
}
