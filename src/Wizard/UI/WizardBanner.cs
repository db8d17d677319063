using System.Drawing;
using System.Windows.Forms;

namespace Wizard.UI
{
    /// <summary>
    /// The band across the top of a wizard page: the title in bold, the subtitle below it.
    /// </summary>
    public class WizardBanner : UserControl
    {
        private string _title = "";
        private string _subtitle = "";

        public string Title
        {
            get { return _title; }
            set { _title = value; Invalidate(); }
        }

        public string Subtitle
        {
            get { return _subtitle; }
            set { _subtitle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, _title, bold, new Point(16, 12), ForeColor);
            TextRenderer.DrawText(e.Graphics, _subtitle, Font, new Point(32, 36), ForeColor);
        }
    }
}
