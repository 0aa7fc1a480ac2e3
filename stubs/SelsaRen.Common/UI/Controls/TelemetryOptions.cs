// Stands in for the maker's telemetry settings control (SelsaRen.Common.UI.Controls.TelemetryOptions): a check
// box bound to ITelemetryOptions.TelemetryOn.
using System.Windows.Forms;
using SelsaRen.Common.ReactiveTelemetry;

namespace SelsaRen.Common.UI.Controls
{
    public class TelemetryOptions : UserControl
    {
        private readonly CheckBox m_telemetryOn = new CheckBox { Text = "Send anonymous usage data", Dock = DockStyle.Top, AutoSize = true };
        private ITelemetryOptions m_telemetryOption;

        public TelemetryOptions()
        {
            Controls.Add(m_telemetryOn);
            m_telemetryOn.CheckedChanged += (s, e) =>
            {
                if (m_telemetryOption != null)
                {
                    m_telemetryOption.TelemetryOn = m_telemetryOn.Checked;
                }
            };
        }

        /// <summary>
        /// The settings shown and changed; the check box writes TelemetryOn at once.
        /// </summary>
        public ITelemetryOptions TelemetryOption
        {
            get { return m_telemetryOption; }
            set
            {
                m_telemetryOption = null;
                m_telemetryOn.Checked = value != null && value.TelemetryOn;
                m_telemetryOption = value;
            }
        }
    }
}
