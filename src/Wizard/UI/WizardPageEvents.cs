/*
 * Delegate signature for wizard page events, taking the sender and WizardPageEventArgs.
 */
using System.Windows.Forms;

namespace Wizard.UI
{
    #region Wizard Page Event Handler

    public delegate void WizardPageEventHandler(object sender, WizardPageEventArgs e);

    #endregion
}
