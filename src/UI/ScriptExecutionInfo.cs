/*
 * Runs a script executor's work on a background thread while the calling thread waits, and
 * forwards the executor's status and progress events to a progress form. The form must be assigned
 * through ProgressForm before StartWork. StartWork subscribes the form, starts the thread that
 * raises OnStartWork with the executor, and polls until that thread ends. It then calls Finish and
 * unsubscribes, and CancelWork aborts the thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Common.Logging;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.Core;
using SelsaRen.Propagate.UI.Forms;

namespace SelsaRen.Propagate.UI
{
    public class ScriptExecutionInfo
    {
        internal delegate void DelegateOnStartWork(ScriptExecutor executor);

        internal event DelegateOnStartWork OnStartWork;

        private ScriptExecutor m_executor;

        private MultipleDatabaseProgressForm m_progressForm;

        private Thread m_worker;

        private DateTime m_prevUpdateProgress = DateTime.Now;

        internal ScriptExecutionInfo(ScriptExecutor executor)
        {
            m_executor = executor;
        }

        public MultipleDatabaseProgressForm ProgressForm
        {
            set
            {
                m_progressForm = value;
            }
        }

        public void CancelWork()
        {
            if (m_worker != null)
            {
                m_worker.Abort();
                // Join on a thread that was never started throws, so the thread is waited for only
                // once it has been started.
                if (m_worker.ThreadState != ThreadState.Unstarted)
                {
                    m_worker.Join();
                }
            }
        }

        public ScriptExecutionResultSet InitializeResultSet()
        {
            return m_executor.Results;
        }
        
        public void StartWork()
        {
            m_executor.OnUpdateDatabaseStatus += m_progressForm.UpdateDatabaseStatus;
            m_executor.OnUpdateTotalProgress += m_progressForm.UpdateTotalProgress;

            m_worker = new Thread(StartWorkInternal);
            m_worker.Name = "ScriptExecutionThread";
            m_worker.Start();

            // StartWork blocks its caller until the worker ends. Because of the 500 ms poll,
            // Finish can run up to half a second after the work is done.
            while (m_worker.IsAlive)
            {
                Thread.Sleep(500);
            }
            
            m_progressForm.Finish();
            // Removing the handlers stops later executor events from reaching this form.
            m_executor.OnUpdateDatabaseStatus -= m_progressForm.UpdateDatabaseStatus;
            m_executor.OnUpdateTotalProgress -= m_progressForm.UpdateTotalProgress;
        }

        /// <summary>
        /// An abort is swallowed and any other exception from the handler is logged and shown
        /// over the progress form, so StartWork always reaches Finish.
        /// </summary>
        private void StartWorkInternal()
        {
            // With no handler the thread ends at once, and StartWork goes straight to Finish.
            if (OnStartWork != null)
            {
                try
                {
                    OnStartWork.Invoke(m_executor);
                }
                catch (ThreadAbortException)
                {
                    //Do nothing
                }
                catch (Exception ex)
                {
                    Logger.Exception(ex);
                    MetroMessage.Warning(m_progressForm, ex.Message, MessageBoxButtons.OK);
                }
            }
        }
    }
}
