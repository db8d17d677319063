namespace Melridor
{
    partial class SetRecurrenceDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetRecurrenceDialog));
            this.radioButtonDaily = new System.Windows.Forms.RadioButton();
            this.radioButtonMonthly = new System.Windows.Forms.RadioButton();
            this.radioButtonYearly = new System.Windows.Forms.RadioButton();
            this.radioButtonEvery = new System.Windows.Forms.RadioButton();
            this.labelTime1 = new System.Windows.Forms.Label();
            this.dateTimePickerDailyTime = new System.Windows.Forms.DateTimePicker();
            this.radioButtonNever = new System.Windows.Forms.RadioButton();
            this.radioButtonOnce = new System.Windows.Forms.RadioButton();
            this.dateTimePickerOnceTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerOnce = new System.Windows.Forms.DateTimePicker();
            this.labelDate1 = new System.Windows.Forms.Label();
            this.checkBoxMon = new System.Windows.Forms.CheckBox();
            this.checkBoxTue = new System.Windows.Forms.CheckBox();
            this.checkBoxWed = new System.Windows.Forms.CheckBox();
            this.checkBoxSat = new System.Windows.Forms.CheckBox();
            this.checkBoxFri = new System.Windows.Forms.CheckBox();
            this.checkBoxThu = new System.Windows.Forms.CheckBox();
            this.checkBoxSun = new System.Windows.Forms.CheckBox();
            this.numericUpDownMonthlyDay = new System.Windows.Forms.NumericUpDown();
            this.labelDay1 = new System.Windows.Forms.Label();
            this.dateTimePickerMonthlyTime = new System.Windows.Forms.DateTimePicker();
            this.labelTime = new System.Windows.Forms.Label();
            this.dateTimePickerYearlyTime = new System.Windows.Forms.DateTimePicker();
            this.labelTime3 = new System.Windows.Forms.Label();
            this.labelYearlyDay = new System.Windows.Forms.Label();
            this.numericUpDownYearlyDay = new System.Windows.Forms.NumericUpDown();
            this.labelYearlyMonth = new System.Windows.Forms.Label();
            this.numericUpDownYearlyMonth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownEvery = new System.Windows.Forms.NumericUpDown();
            this.comboBoxEvery = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.labelStart = new System.Windows.Forms.Label();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.checkBoxEnd = new System.Windows.Forms.CheckBox();
            this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthlyDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlyDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlyMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEvery)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonDaily
            // 
            this.radioButtonDaily.AutoSize = true;
            this.radioButtonDaily.Location = new System.Drawing.Point(14, 86);
            this.radioButtonDaily.Name = "radioButtonDaily";
            this.radioButtonDaily.Size = new System.Drawing.Size(48, 17);
            this.radioButtonDaily.TabIndex = 1;
            this.radioButtonDaily.TabStop = true;
            this.radioButtonDaily.Text = "Daily";
            this.radioButtonDaily.UseVisualStyleBackColor = true;
            this.radioButtonDaily.CheckedChanged += new System.EventHandler(this.radioButtonNever_CheckedChanged);
            // 
            // radioButtonMonthly
            // 
            this.radioButtonMonthly.AutoSize = true;
            this.radioButtonMonthly.Location = new System.Drawing.Point(14, 153);
            this.radioButtonMonthly.Name = "radioButtonMonthly";
            this.radioButtonMonthly.Size = new System.Drawing.Size(62, 17);
            this.radioButtonMonthly.TabIndex = 2;
            this.radioButtonMonthly.TabStop = true;
            this.radioButtonMonthly.Text = "Monthly";
            this.radioButtonMonthly.UseVisualStyleBackColor = true;
            this.radioButtonMonthly.CheckedChanged += new System.EventHandler(this.radioButtonNever_CheckedChanged);
            // 
            // radioButtonYearly
            // 
            this.radioButtonYearly.AutoSize = true;
            this.radioButtonYearly.Location = new System.Drawing.Point(14, 199);
            this.radioButtonYearly.Name = "radioButtonYearly";
            this.radioButtonYearly.Size = new System.Drawing.Size(54, 17);
            this.radioButtonYearly.TabIndex = 3;
            this.radioButtonYearly.TabStop = true;
            this.radioButtonYearly.Text = "Yearly";
            this.radioButtonYearly.UseVisualStyleBackColor = true;
            this.radioButtonYearly.CheckedChanged += new System.EventHandler(this.radioButtonNever_CheckedChanged);
            // 
            // radioButtonEvery
            // 
            this.radioButtonEvery.AutoSize = true;
            this.radioButtonEvery.Location = new System.Drawing.Point(14, 242);
            this.radioButtonEvery.Name = "radioButtonEvery";
            this.radioButtonEvery.Size = new System.Drawing.Size(52, 17);
            this.radioButtonEvery.TabIndex = 4;
            this.radioButtonEvery.TabStop = true;
            this.radioButtonEvery.Text = "Every";
            this.radioButtonEvery.UseVisualStyleBackColor = true;
            this.radioButtonEvery.CheckedChanged += new System.EventHandler(this.radioButtonNever_CheckedChanged);
            // 
            // labelTime1
            // 
            this.labelTime1.AutoSize = true;
            this.labelTime1.Location = new System.Drawing.Point(85, 88);
            this.labelTime1.Name = "labelTime1";
            this.labelTime1.Size = new System.Drawing.Size(33, 13);
            this.labelTime1.TabIndex = 5;
            this.labelTime1.Text = "Time:";
            // 
            // dateTimePickerDailyTime
            // 
            this.dateTimePickerDailyTime.CustomFormat = "HH:mm";
            this.dateTimePickerDailyTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDailyTime.Location = new System.Drawing.Point(124, 86);
            this.dateTimePickerDailyTime.Name = "dateTimePickerDailyTime";
            this.dateTimePickerDailyTime.ShowUpDown = true;
            this.dateTimePickerDailyTime.Size = new System.Drawing.Size(63, 20);
            this.dateTimePickerDailyTime.TabIndex = 6;
            // 
            // radioButtonNever
            // 
            this.radioButtonNever.AutoSize = true;
            this.radioButtonNever.Location = new System.Drawing.Point(14, 12);
            this.radioButtonNever.Name = "radioButtonNever";
            this.radioButtonNever.Size = new System.Drawing.Size(54, 17);
            this.radioButtonNever.TabIndex = 7;
            this.radioButtonNever.TabStop = true;
            this.radioButtonNever.Text = "Never";
            this.radioButtonNever.UseVisualStyleBackColor = true;
            this.radioButtonNever.CheckedChanged += new System.EventHandler(this.radioButtonNever_CheckedChanged);
            // 
            // radioButtonOnce
            // 
            this.radioButtonOnce.AutoSize = true;
            this.radioButtonOnce.Location = new System.Drawing.Point(14, 44);
            this.radioButtonOnce.Name = "radioButtonOnce";
            this.radioButtonOnce.Size = new System.Drawing.Size(51, 17);
            this.radioButtonOnce.TabIndex = 8;
            this.radioButtonOnce.TabStop = true;
            this.radioButtonOnce.Text = "Once";
            this.radioButtonOnce.UseVisualStyleBackColor = true;
            this.radioButtonOnce.CheckedChanged += new System.EventHandler(this.radioButtonNever_CheckedChanged);
            // 
            // dateTimePickerOnceTime
            // 
            this.dateTimePickerOnceTime.CustomFormat = "HH:mm";
            this.dateTimePickerOnceTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerOnceTime.Location = new System.Drawing.Point(228, 43);
            this.dateTimePickerOnceTime.Name = "dateTimePickerOnceTime";
            this.dateTimePickerOnceTime.ShowUpDown = true;
            this.dateTimePickerOnceTime.Size = new System.Drawing.Size(65, 20);
            this.dateTimePickerOnceTime.TabIndex = 10;
            // 
            // dateTimePickerOnce
            // 
            this.dateTimePickerOnce.CustomFormat = "HH:mm";
            this.dateTimePickerOnce.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerOnce.Location = new System.Drawing.Point(124, 43);
            this.dateTimePickerOnce.Name = "dateTimePickerOnce";
            this.dateTimePickerOnce.Size = new System.Drawing.Size(98, 20);
            this.dateTimePickerOnce.TabIndex = 11;
            // 
            // labelDate1
            // 
            this.labelDate1.AutoSize = true;
            this.labelDate1.Location = new System.Drawing.Point(85, 46);
            this.labelDate1.Name = "labelDate1";
            this.labelDate1.Size = new System.Drawing.Size(33, 13);
            this.labelDate1.TabIndex = 12;
            this.labelDate1.Text = "Date:";
            // 
            // checkBoxMon
            // 
            this.checkBoxMon.AutoSize = true;
            this.checkBoxMon.Location = new System.Drawing.Point(88, 113);
            this.checkBoxMon.Name = "checkBoxMon";
            this.checkBoxMon.Size = new System.Drawing.Size(47, 17);
            this.checkBoxMon.TabIndex = 13;
            this.checkBoxMon.Text = "Mon";
            this.checkBoxMon.UseVisualStyleBackColor = true;
            // 
            // checkBoxTue
            // 
            this.checkBoxTue.AutoSize = true;
            this.checkBoxTue.Location = new System.Drawing.Point(141, 113);
            this.checkBoxTue.Name = "checkBoxTue";
            this.checkBoxTue.Size = new System.Drawing.Size(45, 17);
            this.checkBoxTue.TabIndex = 14;
            this.checkBoxTue.Text = "Tue";
            this.checkBoxTue.UseVisualStyleBackColor = true;
            // 
            // checkBoxWed
            // 
            this.checkBoxWed.AutoSize = true;
            this.checkBoxWed.Location = new System.Drawing.Point(192, 113);
            this.checkBoxWed.Name = "checkBoxWed";
            this.checkBoxWed.Size = new System.Drawing.Size(49, 17);
            this.checkBoxWed.TabIndex = 15;
            this.checkBoxWed.Text = "Wed";
            this.checkBoxWed.UseVisualStyleBackColor = true;
            // 
            // checkBoxSat
            // 
            this.checkBoxSat.AutoSize = true;
            this.checkBoxSat.Location = new System.Drawing.Point(351, 113);
            this.checkBoxSat.Name = "checkBoxSat";
            this.checkBoxSat.Size = new System.Drawing.Size(42, 17);
            this.checkBoxSat.TabIndex = 18;
            this.checkBoxSat.Text = "Sat";
            this.checkBoxSat.UseVisualStyleBackColor = true;
            // 
            // checkBoxFri
            // 
            this.checkBoxFri.AutoSize = true;
            this.checkBoxFri.Location = new System.Drawing.Point(300, 113);
            this.checkBoxFri.Name = "checkBoxFri";
            this.checkBoxFri.Size = new System.Drawing.Size(37, 17);
            this.checkBoxFri.TabIndex = 17;
            this.checkBoxFri.Text = "Fri";
            this.checkBoxFri.UseVisualStyleBackColor = true;
            // 
            // checkBoxThu
            // 
            this.checkBoxThu.AutoSize = true;
            this.checkBoxThu.Location = new System.Drawing.Point(247, 113);
            this.checkBoxThu.Name = "checkBoxThu";
            this.checkBoxThu.Size = new System.Drawing.Size(45, 17);
            this.checkBoxThu.TabIndex = 16;
            this.checkBoxThu.Text = "Thu";
            this.checkBoxThu.UseVisualStyleBackColor = true;
            // 
            // checkBoxSun
            // 
            this.checkBoxSun.AutoSize = true;
            this.checkBoxSun.Location = new System.Drawing.Point(399, 113);
            this.checkBoxSun.Name = "checkBoxSun";
            this.checkBoxSun.Size = new System.Drawing.Size(45, 17);
            this.checkBoxSun.TabIndex = 19;
            this.checkBoxSun.Text = "Sun";
            this.checkBoxSun.UseVisualStyleBackColor = true;
            // 
            // numericUpDownMonthlyDay
            // 
            this.numericUpDownMonthlyDay.Location = new System.Drawing.Point(124, 153);
            this.numericUpDownMonthlyDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownMonthlyDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMonthlyDay.Name = "numericUpDownMonthlyDay";
            this.numericUpDownMonthlyDay.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownMonthlyDay.TabIndex = 20;
            this.numericUpDownMonthlyDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelDay1
            // 
            this.labelDay1.AutoSize = true;
            this.labelDay1.Location = new System.Drawing.Point(85, 155);
            this.labelDay1.Name = "labelDay1";
            this.labelDay1.Size = new System.Drawing.Size(29, 13);
            this.labelDay1.TabIndex = 21;
            this.labelDay1.Text = "Day:";
            // 
            // dateTimePickerMonthlyTime
            // 
            this.dateTimePickerMonthlyTime.CustomFormat = "HH:mm";
            this.dateTimePickerMonthlyTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMonthlyTime.Location = new System.Drawing.Point(230, 153);
            this.dateTimePickerMonthlyTime.Name = "dateTimePickerMonthlyTime";
            this.dateTimePickerMonthlyTime.ShowUpDown = true;
            this.dateTimePickerMonthlyTime.Size = new System.Drawing.Size(63, 20);
            this.dateTimePickerMonthlyTime.TabIndex = 23;
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(191, 155);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(33, 13);
            this.labelTime.TabIndex = 22;
            this.labelTime.Text = "Time:";
            // 
            // dateTimePickerYearlyTime
            // 
            this.dateTimePickerYearlyTime.CustomFormat = "HH:mm";
            this.dateTimePickerYearlyTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerYearlyTime.Location = new System.Drawing.Point(330, 199);
            this.dateTimePickerYearlyTime.Name = "dateTimePickerYearlyTime";
            this.dateTimePickerYearlyTime.ShowUpDown = true;
            this.dateTimePickerYearlyTime.Size = new System.Drawing.Size(63, 20);
            this.dateTimePickerYearlyTime.TabIndex = 27;
            // 
            // labelTime3
            // 
            this.labelTime3.AutoSize = true;
            this.labelTime3.Location = new System.Drawing.Point(290, 201);
            this.labelTime3.Name = "labelTime3";
            this.labelTime3.Size = new System.Drawing.Size(33, 13);
            this.labelTime3.TabIndex = 26;
            this.labelTime3.Text = "Time:";
            // 
            // labelYearlyDay
            // 
            this.labelYearlyDay.AutoSize = true;
            this.labelYearlyDay.Location = new System.Drawing.Point(191, 201);
            this.labelYearlyDay.Name = "labelYearlyDay";
            this.labelYearlyDay.Size = new System.Drawing.Size(29, 13);
            this.labelYearlyDay.TabIndex = 25;
            this.labelYearlyDay.Text = "Day:";
            // 
            // numericUpDownYearlyDay
            // 
            this.numericUpDownYearlyDay.Location = new System.Drawing.Point(230, 199);
            this.numericUpDownYearlyDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownYearlyDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownYearlyDay.Name = "numericUpDownYearlyDay";
            this.numericUpDownYearlyDay.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownYearlyDay.TabIndex = 24;
            this.numericUpDownYearlyDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelYearlyMonth
            // 
            this.labelYearlyMonth.AutoSize = true;
            this.labelYearlyMonth.Location = new System.Drawing.Point(85, 201);
            this.labelYearlyMonth.Name = "labelYearlyMonth";
            this.labelYearlyMonth.Size = new System.Drawing.Size(40, 13);
            this.labelYearlyMonth.TabIndex = 28;
            this.labelYearlyMonth.Text = "Month:";
            // 
            // numericUpDownYearlyMonth
            // 
            this.numericUpDownYearlyMonth.Location = new System.Drawing.Point(124, 199);
            this.numericUpDownYearlyMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownYearlyMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownYearlyMonth.Name = "numericUpDownYearlyMonth";
            this.numericUpDownYearlyMonth.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownYearlyMonth.TabIndex = 29;
            this.numericUpDownYearlyMonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownEvery
            // 
            this.numericUpDownEvery.Location = new System.Drawing.Point(88, 242);
            this.numericUpDownEvery.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownEvery.Name = "numericUpDownEvery";
            this.numericUpDownEvery.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownEvery.TabIndex = 30;
            this.numericUpDownEvery.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBoxEvery
            // 
            this.comboBoxEvery.FormattingEnabled = true;
            this.comboBoxEvery.Location = new System.Drawing.Point(148, 242);
            this.comboBoxEvery.Name = "comboBoxEvery";
            this.comboBoxEvery.Size = new System.Drawing.Size(133, 21);
            this.comboBoxEvery.TabIndex = 31;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(11, 373);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 32;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(92, 373);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 33;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // dateTimePickerStartTime
            // 
            this.dateTimePickerStartTime.CustomFormat = "HH:mm";
            this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartTime.Location = new System.Drawing.Point(173, 301);
            this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
            this.dateTimePickerStartTime.ShowUpDown = true;
            this.dateTimePickerStartTime.Size = new System.Drawing.Size(63, 20);
            this.dateTimePickerStartTime.TabIndex = 35;
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(12, 301);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(32, 13);
            this.labelStart.TabIndex = 34;
            this.labelStart.Text = "Start:";
            // 
            // dateTimePickerStartDate
            // 
            this.dateTimePickerStartDate.CustomFormat = "HH:mm";
            this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(69, 301);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(98, 20);
            this.dateTimePickerStartDate.TabIndex = 36;
            // 
            // checkBoxEnd
            // 
            this.checkBoxEnd.AutoSize = true;
            this.checkBoxEnd.Location = new System.Drawing.Point(15, 332);
            this.checkBoxEnd.Name = "checkBoxEnd";
            this.checkBoxEnd.Size = new System.Drawing.Size(48, 17);
            this.checkBoxEnd.TabIndex = 37;
            this.checkBoxEnd.Text = "End:";
            this.checkBoxEnd.UseVisualStyleBackColor = true;
            this.checkBoxEnd.CheckedChanged += new System.EventHandler(this.radioButtonNever_CheckedChanged);
            // 
            // dateTimePickerEndDate
            // 
            this.dateTimePickerEndDate.CustomFormat = "HH:mm";
            this.dateTimePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(69, 327);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(98, 20);
            this.dateTimePickerEndDate.TabIndex = 39;
            // 
            // dateTimePickerEndTime
            // 
            this.dateTimePickerEndTime.CustomFormat = "HH:mm";
            this.dateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEndTime.Location = new System.Drawing.Point(173, 327);
            this.dateTimePickerEndTime.Name = "dateTimePickerEndTime";
            this.dateTimePickerEndTime.ShowUpDown = true;
            this.dateTimePickerEndTime.Size = new System.Drawing.Size(63, 20);
            this.dateTimePickerEndTime.TabIndex = 38;
            // 
            // SetRecurrenceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 408);
            this.Controls.Add(this.dateTimePickerEndDate);
            this.Controls.Add(this.dateTimePickerEndTime);
            this.Controls.Add(this.checkBoxEnd);
            this.Controls.Add(this.dateTimePickerStartDate);
            this.Controls.Add(this.dateTimePickerStartTime);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBoxEvery);
            this.Controls.Add(this.numericUpDownEvery);
            this.Controls.Add(this.numericUpDownYearlyMonth);
            this.Controls.Add(this.labelYearlyMonth);
            this.Controls.Add(this.dateTimePickerYearlyTime);
            this.Controls.Add(this.labelTime3);
            this.Controls.Add(this.labelYearlyDay);
            this.Controls.Add(this.numericUpDownYearlyDay);
            this.Controls.Add(this.dateTimePickerMonthlyTime);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.labelDay1);
            this.Controls.Add(this.numericUpDownMonthlyDay);
            this.Controls.Add(this.checkBoxSun);
            this.Controls.Add(this.checkBoxSat);
            this.Controls.Add(this.checkBoxFri);
            this.Controls.Add(this.checkBoxThu);
            this.Controls.Add(this.checkBoxWed);
            this.Controls.Add(this.checkBoxTue);
            this.Controls.Add(this.checkBoxMon);
            this.Controls.Add(this.labelDate1);
            this.Controls.Add(this.dateTimePickerOnce);
            this.Controls.Add(this.dateTimePickerOnceTime);
            this.Controls.Add(this.radioButtonOnce);
            this.Controls.Add(this.radioButtonNever);
            this.Controls.Add(this.dateTimePickerDailyTime);
            this.Controls.Add(this.labelTime1);
            this.Controls.Add(this.radioButtonEvery);
            this.Controls.Add(this.radioButtonYearly);
            this.Controls.Add(this.radioButtonMonthly);
            this.Controls.Add(this.radioButtonDaily);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetRecurrenceDialog";
            this.Text = "SetRecurrenceDialog";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthlyDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlyDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYearlyMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEvery)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonDaily;
        private System.Windows.Forms.RadioButton radioButtonMonthly;
        private System.Windows.Forms.RadioButton radioButtonYearly;
        private System.Windows.Forms.RadioButton radioButtonEvery;
        private System.Windows.Forms.Label labelTime1;
        private System.Windows.Forms.DateTimePicker dateTimePickerDailyTime;
        private System.Windows.Forms.RadioButton radioButtonNever;
        private System.Windows.Forms.RadioButton radioButtonOnce;
        private System.Windows.Forms.DateTimePicker dateTimePickerOnceTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerOnce;
        private System.Windows.Forms.Label labelDate1;
        private System.Windows.Forms.CheckBox checkBoxMon;
        private System.Windows.Forms.CheckBox checkBoxTue;
        private System.Windows.Forms.CheckBox checkBoxWed;
        private System.Windows.Forms.CheckBox checkBoxSat;
        private System.Windows.Forms.CheckBox checkBoxFri;
        private System.Windows.Forms.CheckBox checkBoxThu;
        private System.Windows.Forms.CheckBox checkBoxSun;
        private System.Windows.Forms.NumericUpDown numericUpDownMonthlyDay;
        private System.Windows.Forms.Label labelDay1;
        private System.Windows.Forms.DateTimePicker dateTimePickerMonthlyTime;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerYearlyTime;
        private System.Windows.Forms.Label labelTime3;
        private System.Windows.Forms.Label labelYearlyDay;
        private System.Windows.Forms.NumericUpDown numericUpDownYearlyDay;
        private System.Windows.Forms.Label labelYearlyMonth;
        private System.Windows.Forms.NumericUpDown numericUpDownYearlyMonth;
        private System.Windows.Forms.NumericUpDown numericUpDownEvery;
        private System.Windows.Forms.ComboBox comboBoxEvery;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartTime;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
        private System.Windows.Forms.CheckBox checkBoxEnd;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndTime;
    }
}
