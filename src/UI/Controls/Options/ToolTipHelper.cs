using System.Drawing;
using System.Windows.Forms;

namespace SelsaRen.Propagate.UI.Controls.Options
{
    /// <summary>
    /// 16x16 help glyph that shows a titled tooltip while the mouse rests on it.
    /// </summary>
    public class ToolTipHelper : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Tooltip shown over the glyph
        /// </summary>
        private readonly ToolTip m_toolTip = new ToolTip();

        /// <summary>
        /// Text of the tooltip
        /// </summary>
        private string m_tooltipText;

        public ToolTipHelper()
        {
            Size = new Size(16, 16);
            // The help glyph is missing art, so a blank bitmap of its size stands in for it.
            BackgroundImage = new Bitmap(16, 16);
        }

        /// <summary>
        /// Text of the tooltip
        /// </summary>
        public string TooltipText
        {
            get { return m_tooltipText; }
            set
            {
                m_tooltipText = value;
                m_toolTip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// Title of the tooltip
        /// </summary>
        public string TooltipTitle
        {
            get { return m_toolTip.ToolTipTitle; }
            set { m_toolTip.ToolTipTitle = value; }
        }

        /// <summary>
        /// Sets the title and the text of the tooltip
        /// </summary>
        public void SetTooltip(string title, string text)
        {
            TooltipTitle = title;
            TooltipText = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
