/*
 * Two-value edge choice; Top is 0, so an unset EtchEdge is Top.
 */
namespace Wizard.Controls
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public enum EtchEdge
    {
        Bottom = 1,
        Top = 0
    }
}
