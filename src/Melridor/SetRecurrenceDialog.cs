/*
 * Collects a recurrence choice from the user into a TimerPattern that the caller reads after the
 * dialog closes. The constructor builds the controls, then localizes their captions and fills the
 * interval list. Every recurrence radio button and the End check box share one CheckedChanged
 * handler, which enables only the inputs that belong to the current choice. OK copies the choice
 * into MyTimer before closing; Cancel closes without touching it.
 */
using System;
using System.Windows.Forms;
using System.Timers;

namespace Melridor
{
	public partial class SetRecurrenceDialog : Form 
	{
		/// <summary>
		/// Public so the caller can read the result; it keeps whatever it held until OK runs
		/// ApplyChanges.
		/// </summary>
		public TimerPattern MyTimer = new TimerPattern();
		
		public SetRecurrenceDialog()
		{
			InitializeComponent();
			// Must follow InitializeComponent, since it writes to controls that method creates.
			MyUpdate();
		}
		
		private void MyUpdate()
		{
			Text = LanguageService.GetResourceString("TextRecurrenceDialog");
			this.buttonCancel.Text = LanguageService.GetResourceString("cancel");
			this.buttonOK.Text = LanguageService.GetResourceString("OK");
			this.radioButtonDaily.Text = LanguageService.GetResourceString("xDaily");
			this.radioButtonOnce.Text = LanguageService.GetResourceString("xOnce");
			this.radioButtonNever.Text = LanguageService.GetResourceString("xNever");
			this.radioButtonMonthly.Text = LanguageService.GetResourceString("xMonthly");
			this.radioButtonEvery.Text = LanguageService.GetResourceString("xEvery");
			this.radioButtonYearly.Text = LanguageService.GetResourceString("xYearly");
			this.labelYearlyMonth.Text = LanguageService.GetResourceString("xMonth");
			this.labelYearlyDay.Text = LanguageService.GetResourceString("xDay");
			this.labelDate1.Text = LanguageService.GetResourceString("xDate");
			this.labelDay1.Text = LanguageService.GetResourceString("xDay");
			this.labelStart.Text = LanguageService.GetResourceString("xStart");
			this.labelTime.Text = LanguageService.GetResourceString("xTime");
			this.labelTime1.Text = LanguageService.GetResourceString("xTime");
			this.labelTime3.Text = LanguageService.GetResourceString("xTime");
			
			this.checkBoxMon.Text = LanguageService.GetResourceString("xmon");
			this.checkBoxTue.Text = LanguageService.GetResourceString("xtue");
			this.checkBoxWed.Text = LanguageService.GetResourceString("xwed");
			this.checkBoxThu.Text = LanguageService.GetResourceString("xthu");
			this.checkBoxFri.Text = LanguageService.GetResourceString("xfri");
			this.checkBoxSat.Text = LanguageService.GetResourceString("xsat");
			this.checkBoxSun.Text = LanguageService.GetResourceString("xsun");
			this.checkBoxEnd.Text = LanguageService.GetResourceString("xEnd");
			// The items are enum values, so the list shows their ToString text rather than
			// localized strings.
			comboBoxEvery.Items.Add(RecurrenceInterval.Minute);
			comboBoxEvery.Items.Add(RecurrenceInterval.Hour);
			comboBoxEvery.Items.Add(RecurrenceInterval.Week);
			comboBoxEvery.Items.Add(RecurrenceInterval.Day);
			// Index 1 is Hour, given the order the four items are added above.
			comboBoxEvery.SelectedIndex = 1;
		}
		
		private void buttonOK_Click(object sender,EventArgs e)
		{
			// Runs before Close so MyTimer is filled when the caller sees the OK result that the
			// designer set on this button.
			ApplyChanges();
			Close();
		}
		
		private void buttonCancel_Click(object sender,EventArgs e)
		{
			Close();
		}
		
		private void ApplyChanges()
		{
			// Resetting first means Never, or no radio button checked, leaves the type as None; at
			// most one of the checks below then overrides it.
			MyTimer.Interval = RecurrenceType.None;
			if (radioButtonOnce.Checked)
			{
				MyTimer.Interval = RecurrenceType.Once;
				// The date comes from one picker and the clock time from the other: a date picker
				// on day D plus a time picker at 14:30 gives D at 14:30.
				MyTimer.OneTimeDueDate = dateTimePickerOnce.Value.Date + dateTimePickerOnceTime.Value.TimeOfDay;
			}
			if (radioButtonDaily.Checked) MyTimer.Interval = RecurrenceType.Daily;
			if (radioButtonMonthly.Checked) MyTimer.Interval = RecurrenceType.Monthly;
			if (radioButtonYearly.Checked) MyTimer.Interval = RecurrenceType.Yearly;
			if (radioButtonEvery.Checked) MyTimer.Interval = RecurrenceType.Every;
		}
		
		private void radioButtonNever_CheckedChanged(object sender,EventArgs e)
		{
			// Each change starts from everything disabled and re-enables by the current state.
			// Switching radio buttons raises this event once for the one unchecked and once for
			// the one checked, and both calls reach the same result.
			DisableAll();
			if (radioButtonNever.Checked)
			{}
			else 
			{
				if (radioButtonOnce.Checked)
				{
					dateTimePickerOnce.Enabled = true;
					dateTimePickerOnceTime.Enabled = true;
				}
				else
				{
					// Start and End apply to every repeating choice: Daily, Monthly, Yearly and
					// Every.
					checkBoxEnd.Enabled = true;
					dateTimePickerStartDate.Enabled = true;
					dateTimePickerStartTime.Enabled = true;
					
					// The end pickers follow the End check box, which is why that box is also
					// wired to this handler.
					if (checkBoxEnd.Checked)
					{
						dateTimePickerEndDate.Enabled = true;
						dateTimePickerEndTime.Enabled = true;
					}
					if (radioButtonDaily.Checked)
					{
						dateTimePickerDailyTime.Enabled = true;
						checkBoxMon.Enabled = true;
						checkBoxTue.Enabled = true;
						checkBoxWed.Enabled = true;
						checkBoxThu.Enabled = true;
						checkBoxFri.Enabled = true;
						checkBoxSat.Enabled = true;
						checkBoxSun.Enabled = true;
					}
					if (radioButtonMonthly.Checked)
					{
						numericUpDownMonthlyDay.Enabled = true;
						dateTimePickerMonthlyTime.Enabled = true;
					}
					if (radioButtonYearly.Checked)
					{
						dateTimePickerYearlyTime.Enabled = true;
						numericUpDownYearlyDay.Enabled = true;
						numericUpDownYearlyMonth.Enabled = true;
					}
					if (radioButtonEvery.Checked)
					{
						comboBoxEvery.Enabled = true;
						numericUpDownEvery.Enabled = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Covers every option-specific input; the radio buttons, labels and OK/Cancel stay
		/// enabled.
		/// </summary>
		private void DisableAll()
		{
			this.checkBoxMon.Enabled = false;
			this.checkBoxTue.Enabled = false;
			this.checkBoxWed.Enabled = false;
			this.checkBoxThu.Enabled = false;
			this.checkBoxFri.Enabled = false;
			this.checkBoxSat.Enabled = false;
			this.checkBoxSun.Enabled = false;
			this.checkBoxEnd.Enabled = false;
			this.dateTimePickerDailyTime.Enabled = false;
			this.dateTimePickerEndDate.Enabled = false;
			this.dateTimePickerEndTime.Enabled = false;
			this.dateTimePickerMonthlyTime.Enabled = false;
			this.dateTimePickerOnce.Enabled = false;
			this.dateTimePickerOnceTime.Enabled = false;
			this.dateTimePickerStartDate.Enabled = false;
			this.dateTimePickerStartTime.Enabled = false;
			this.dateTimePickerYearlyTime.Enabled = false;
			this.numericUpDownEvery.Enabled = false;
			this.numericUpDownMonthlyDay.Enabled = false;
			this.numericUpDownYearlyDay.Enabled = false;
			this.numericUpDownYearlyMonth.Enabled = false;
			this.comboBoxEvery.Enabled = false;
		}
	}
}
