// Stands in for the maker's progress-work interfaces (SelsaRen.Common.UI.Controls.IProgressInfo and
// IProgressUpdate), driven by ProgressForm.
using System.Collections.Generic;

namespace SelsaRen.Common.UI.Controls
{
    /// <summary>
    /// Work shown step by step in a ProgressForm.
    /// </summary>
    public interface IProgressInfo
    {
        /// <summary>
        /// Captions of the steps, in order.
        /// </summary>
        List<string> InitializeSteps();

        /// <summary>
        /// Set by the progress window before StartWork.
        /// </summary>
        IProgressUpdate ProgressUpdate { get; set; }

        /// <summary>
        /// Does the work; runs off the UI thread.
        /// </summary>
        bool StartWork();

        /// <summary>
        /// Asks the running work to stop.
        /// </summary>
        void CancelWork();
    }

    /// <summary>
    /// Progress reports from the work to the progress window; callable from any thread.
    /// </summary>
    public interface IProgressUpdate
    {
        /// <summary>
        /// The work starts the given step (1-based, in the order of InitializeSteps).
        /// </summary>
        void StartStep(int step);

        void SetProgress(int position);
    }
}
