namespace Wizard.UI
{
	/// <summary>
	/// This class carries event data that tells the listener what the current
	/// state of the wizard is.
	/// </summary>
	public class WizardPageEventArgs:System.ComponentModel.CancelEventArgs
	{
		/// <summary>
		/// In the case of non-transitional events, this is the name of
		/// the page that the event was thrown from.
		/// For transitional events, this is the page that we are changing
		/// to.
		/// </summary>
		public string NewPage
		{
			get
			{
				return _newPage;
			}
			set
			{
				_newPage = value;
			}
		}
		/// <summary>
		/// Stays null until a listener or sender sets it.
		/// </summary>
		private string _newPage = null;
	}
}
