// Stands in for the maker's licensing (SelsaRen.Activation.ActivationManager): no licence key exists,
// so the program runs as a 30-day trial counted from the first run.
using System;
using System.Globalization;
using System.IO;
using SelsaRen.Common.Misc;

namespace SelsaRen.Activation
{
    public enum ActivationState
    {
        Trial,
        TrialExpired
    }

    /// <summary>
    /// Licence state of the product; the first-run date is kept in the product's application data folder.
    /// </summary>
    public class ActivationManager
    {
        internal const int TRIAL_DAYS = 30;

        private static ActivationManager s_instance;

        public static ActivationManager Instance()
        {
            if (s_instance == null)
            {
                s_instance = new ActivationManager();
            }
            return s_instance;
        }

        private ActivationManager()
        {
            string path = Path.Combine(ProductInfo.Instance.ApplicationAppDataFolder, "FirstRun.txt");
            if (!File.Exists(path))
            {
                File.WriteAllText(path, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }

            // An unreadable date, or one after today, counts as an ended trial.
            DateTime firstRun;
            if (DateTime.TryParseExact(File.ReadAllText(path).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture,
                    DateTimeStyles.None, out firstRun) && firstRun <= DateTime.Today)
            {
                DaysLeft = Math.Max(0, TRIAL_DAYS - (DateTime.Today - firstRun).Days);
            }
        }

        /// <summary>
        /// Days of the trial left, today included; 0 when it has ended.
        /// </summary>
        internal int DaysLeft { get; }

        public ActivationState State
        {
            get { return DaysLeft > 0 ? ActivationState.Trial : ActivationState.TrialExpired; }
        }
    }
}
