/*
 * Share kinds: a two-bit type code, plus a Special high bit that can be OR-ed in.
 */
using System;

namespace Melridor
{
    [Flags]
    public enum ShareType
    {
        Disk = 0x0,
        Printer = 0x1,
        Device = 0x2,
        IPC = 0x3,
        /// <summary>
        /// unchecked lets the cast wrap 0x80000000 to int.MinValue, setting only the sign bit.
        /// </summary>
        Special = unchecked((int)0x80000000),
    }
}
