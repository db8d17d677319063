/*
 * Builds an informational wizard page. The constructor copies the sheet's font, lets the designer
 * routine create a label and an image strip under the inherited banner, then replaces the banner
 * title, subtitle and label text with localized resource strings. Activating the page enables only
 * the Back and Next buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Wizard.UI;

namespace Melridor
{
	public class MiddlePageInfo2 : InternalWizardPage
	{
		private Label labelText;
		private PictureBox pictureBox1;
		private MyWizardSheet _Sheet = null;

		public MyWizardSheet Sheet
		{
			get { return _Sheet; }
			set { _Sheet = value; }
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// sheet must not be null, since its Font is read before the controls are built.
		/// </summary>
		public MiddlePageInfo2(MyWizardSheet sheet)
		{
			_Sheet = sheet;
			// The font is set before InitializeComponent so that controls created there without
			// their own font take it on; the label sets its own. A null sheet throws here.
			this.Font = _Sheet.Font;
			InitializeComponent();
			
			// Turning off automatic scaling keeps the fixed designer positions and sizes as they
			// are.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

			
			labelText.Text = LanguageService.GetResourceString("WizzardInfo2Text");
			Banner.Subtitle = LanguageService.GetResourceString("WizzardInfo2Subtitle");
			Banner.Title = LanguageService.GetResourceString("WizzardInfo2Title");
			
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary> 
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelText = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// Banner
			// 
			this.Banner.BackColor = System.Drawing.Color.Transparent;
			this.Banner.Location = new System.Drawing.Point(0, 0);
			this.Banner.Size = new System.Drawing.Size(609, 72);
			this.Banner.Subtitle = "Add comments on word, excel, emails, calenders, contacts, images..";
			this.Banner.Title = "Add notes to everything!";
			this.Banner.Load += new System.EventHandler(this.Banner_Load);
			// 
			// labelText
			// 
			this.labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelText.Location = new System.Drawing.Point(135, 242);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(360, 116);
			this.labelText.TabIndex = 14;
			this.labelText.Text = "GumNotes is deeply integrated into you PC! Add comments on word, excel, emails, c"+
			"alenders, contacts, images..\r\n";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = global::Melridor.Properties.Resources.apps;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox1.ErrorImage = null;
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Location = new System.Drawing.Point(26, 180);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(569, 59);
			this.pictureBox1.TabIndex = 19;
			this.pictureBox1.TabStop = false;
			// 
			// MiddlePageInfo2
			// 
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.labelText);
			this.Name = "MiddlePageInfo2";
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.MiddlePage_SetActive);
			this.Controls.SetChildIndex(this.labelText, 0);
			this.Controls.SetChildIndex(this.Banner, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// The base page raises SetActive when it is shown, and this handler enables only Back and
		/// Next.
		/// </summary>
		void MiddlePage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
			{ SetWizardButtons(WizardButtons.Back | WizardButtons.Next); }

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			
		}

		void pictureBox1_Click(object sender, EventArgs e)
		{
			
		}

		void Banner_Load(object sender, EventArgs e)
		{
			
		}

	}
}
