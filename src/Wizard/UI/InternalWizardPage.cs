/*
 * Base wizard page that places a white banner across its top, anchored so it stretches with the
 * page width. Derived pages set the banner text and lay out their content below it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard.UI
{
    public class InternalWizardPage : WizardPage
    {

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public so that derived pages can set Title and Subtitle after construction.
        /// </summary>
        public WizardBanner Banner;


        public InternalWizardPage()
            : base()
        {
            // This call is required by the Windows Form designer.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            this.Banner = new Wizard.UI.WizardBanner();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Banner.BackColor = System.Drawing.Color.White;
            this.Banner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Banner.Location = new System.Drawing.Point(0, -3);
            this.Banner.Name = "Banner";
            this.Banner.Size = new System.Drawing.Size(609, 78);
            this.Banner.Subtitle = "Subtitle";
            this.Banner.TabIndex = 0;
            this.Banner.Title = "Title";
            // 
            // InternalWizardPage
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Banner);
            this.Name = "InternalWizardPage";
            this.Size = new System.Drawing.Size(607, 441);
            this.ResumeLayout(false);

        }
    }
}
