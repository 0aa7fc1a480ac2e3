// Stands in for the maker's usage telemetry (SelsaRen.Common.ReactiveTelemetry.Telemetry and
// ITelemetryOptions): nothing is recorded and nothing is sent.
using System;

namespace SelsaRen.Common.ReactiveTelemetry
{
    /// <summary>
    /// Settings that switch telemetry on or off.
    /// </summary>
    public interface ITelemetryOptions
    {
        bool TelemetryOn { get; set; }

        /// <summary>
        /// Raised after the settings were saved.
        /// </summary>
        event Action TelemetryOptionsChanged;
    }

    /// <summary>
    /// Telemetry that records and sends nothing.
    /// </summary>
    public class Telemetry
    {
        private static readonly Telemetry s_instance = new Telemetry();

        public static Telemetry Instance
        {
            get { return s_instance; }
        }

        public void Initialize(string licenceState, ITelemetryOptions options)
        {
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }
    }
}
