using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard.UI
{
    /// <summary>
    /// A page of a wizard sheet. The sheet raises SetActive when it shows the page, and the page
    /// then sets the sheet's buttons with SetWizardButtons.
    /// </summary>
    public class WizardPage : UserControl
    {
        public event CancelEventHandler SetActive;

        public void OnSetActive(CancelEventArgs e)
        {
            if (SetActive != null)
                SetActive(this, e);
        }

        protected void SetWizardButtons(WizardButtons buttons)
        {
            ((Melridor.MyWizardSheet)ParentForm).SetWizardButtons(buttons);
        }
    }
}
