/*
 * Flags for the wizard buttons a page enables, combinable with |.
 */
using System;

namespace Wizard.UI
{
    [Flags]
    public enum WizardButtons
    {
        None = 0x0,
        Back = 0x1,
        Next = 0x2,
        Finish = 0x4
    }
}
