/*
 * Runs the intro wizard. ShowPage puts one page from _pages into panelPage and raises its
 * SetActive, so the page can call SetWizardButtons back on this sheet. Back stops at the first
 * page, and Next on the last page sets DialogResult to OK and closes the sheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Wizard.UI;

namespace Melridor
{
    /// <summary>
    /// The intro wizard: shows its pages one at a time, with Back and Next as each page sets
    /// them. Next on the last page closes the wizard.
    /// </summary>
    public class MyWizardSheet : Form
    {
        private List<WizardPage> _pages = new List<WizardPage>();
        /// <summary>
        /// Stays -1 until the constructor shows page 0.
        /// </summary>
        private int _current = -1;
        private Panel panelPage;
        private Button buttonBack;
        private Button buttonNext;

        public MyWizardSheet()
        {
            InitializeComponent();
            Text = LanguageService.GetResourceString("TextWizard");
            buttonBack.Text = LanguageService.GetResourceString("xBack");
            buttonNext.Text = LanguageService.GetResourceString("xNext");
            // Only one page is added, so it is also the last page and Next closes the wizard at
            // once.
            _pages.Add(new MiddlePageInfo2(this));
            ShowPage(0);
        }

        public void SetWizardButtons(WizardButtons buttons)
        {
            buttonBack.Enabled = (buttons & WizardButtons.Back) != 0;
            // The sheet has a single forward button, so either Next or Finish enables it.
            buttonNext.Enabled = (buttons & (WizardButtons.Next | WizardButtons.Finish)) != 0;
        }

        private void ShowPage(int index)
        {
            _current = index;
            panelPage.Controls.Clear();
            panelPage.Controls.Add(_pages[index]);
            _pages[index].OnSetActive(new CancelEventArgs());
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (_current > 0)
                ShowPage(_current - 1);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (_current == _pages.Count - 1)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
                ShowPage(_current + 1);
        }

        private void InitializeComponent()
        {
            this.panelPage = new System.Windows.Forms.Panel();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.panelPage.Location = new System.Drawing.Point(0, 0);
            this.panelPage.Size = new System.Drawing.Size(609, 441);
            this.buttonBack.Location = new System.Drawing.Point(420, 450);
            this.buttonBack.Size = new System.Drawing.Size(85, 25);
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            this.buttonNext.Location = new System.Drawing.Point(512, 450);
            this.buttonNext.Size = new System.Drawing.Size(85, 25);
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            this.ClientSize = new System.Drawing.Size(609, 485);
            this.Controls.Add(this.panelPage);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
