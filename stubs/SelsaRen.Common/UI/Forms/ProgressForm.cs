// Stands in for the maker's progress dialog (SelsaRen.Common.UI.Forms.ProgressForm): lists the steps of an
// IProgressInfo, runs its work off the UI thread and closes when the work ends.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Common.Logging;
using SelsaRen.Common.UI.Controls;

namespace SelsaRen.Common.UI.Forms
{
    /// <summary>
    /// Modal progress window: the current step is selected in the list, the bar moves with SetProgress,
    /// and Cancel asks the work to stop.
    /// </summary>
    public class ProgressForm : Form, IProgressUpdate
    {
        private readonly IProgressInfo m_info;
        private readonly ListBox m_steps = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly ProgressBar m_bar = new ProgressBar { Dock = DockStyle.Bottom, Height = 18 };
        private readonly Button m_cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom };
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 100 };
        private bool m_working;

        /// <param name="info">The work.</param>
        /// <param name="closeWhenDone">true closes the window when the work ends (the program always asks for that).</param>
        public ProgressForm(IProgressInfo info, bool closeWhenDone)
        {
            m_info = info;
            Text = "Progress";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 260);
            Controls.AddRange(new Control[] { m_steps, m_bar, m_cancel });
            m_cancel.Click += (s, e) => Cancel();
            m_timer.Tick += (s, e) => OnProgressUpdate?.Invoke();
        }

        /// <summary>
        /// Raised on the UI thread every 100 ms while the work runs.
        /// </summary>
        public event Action OnProgressUpdate;

        public void StartStep(int step)
        {
            OnUiThread(() =>
            {
                m_steps.SelectedIndex = step - 1;
                m_bar.Value = 0;
            });
        }

        public void SetProgress(int position)
        {
            OnUiThread(() => m_bar.Value = position % (m_bar.Maximum + 1));
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_info.ProgressUpdate = this;
            m_steps.Items.AddRange(m_info.InitializeSteps().ToArray());
            m_working = true;
            m_timer.Start();
            new Thread(Work) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Closing while the work runs cancels it instead; the window closes when the work has stopped.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (m_working)
            {
                e.Cancel = true;
                Cancel();
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Cancel()
        {
            if (m_working)
            {
                m_cancel.Enabled = false;
                m_info.CancelWork();
            }
        }

        private void Work()
        {
            try
            {
                m_info.StartWork();
            }
            catch (Exception ex)
            {
                Logger.Exception(ex);
                MetroMessage.Warning(this, ex.Message, MessageBoxButtons.OK);
            }
            OnUiThread(() =>
            {
                m_working = false;
                m_timer.Stop();
                Close();
            });
        }

        private void OnUiThread(Action action)
        {
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
