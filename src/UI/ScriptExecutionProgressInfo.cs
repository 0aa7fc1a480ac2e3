/*
 * Keeps the connection info that OnStartWork handlers receive and a worker thread that CancelWork
 * aborts and waits for. Its IProgressInfo members are explicit stubs: the step list is null,
 * ProgressUpdate reads null and ignores assignment, and StartWork returns false.
 */
using SelsaRen.Common.Logging;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace SelsaRen.Propagate.UI
{
    internal class ScriptExecutionProgressInfo : IProgressInfo
    {
        internal delegate void DelegateOnStartWork(MsSQLConnectionInfo dbi);

        internal event DelegateOnStartWork OnStartWork;

        private long m_currentProgress;

        private MsSQLConnectionInfo m_dbi;

        private Thread m_worker;

        private DateTime m_prevUpdateProgress = DateTime.Now;

        internal ScriptExecutionProgressInfo(MsSQLConnectionInfo dbi)
        {
            m_dbi = dbi;
        }

        public void CancelWork()
        {
            if (m_worker != null)
            {
                m_worker.Abort();
                // Join waits until the aborted thread has finished unwinding, so CancelWork
                // returns only after the work has stopped.
                m_worker.Join();
            }
        }

        List<string> IProgressInfo.InitializeSteps()
        {
            return null;
        }

        public IProgressUpdate ProgressUpdate
        {
            get { return null; }
            set { }
        }

        bool IProgressInfo.StartWork()
        {
            return false;
        }

        /// <summary>
        /// This is separate from the explicit interface method, so callers get this one-step array
        /// only through a ScriptExecutionProgressInfo reference.
        /// </summary>
        public string[] InitializeSteps()
        {
            List<string> steps = new List<string>();
            steps.Add("Executing script");

            return steps.ToArray();
        }

        private void ScriptOnUpdateProgress(string text, int progress)
        {
            // The timestamp moves only when more than 100 ms have passed since it last moved,
            // while the counter rises on every call.
            if ((DateTime.Now.Subtract(m_prevUpdateProgress).TotalMilliseconds > 100))
            {
                m_prevUpdateProgress = DateTime.Now;
            }

            m_currentProgress++;
        }

        private void StartWorkInternal()
        {
            if (OnStartWork != null)
            {
                try
                {
                    OnStartWork.Invoke(m_dbi);
                }
                catch (ThreadAbortException)
                {
                    //Do nothing
                }
                catch (Exception ex)
                {
                    Logger.Exception(ex);
                    // The owner is null, so the warning is not tied to any form.
                    MetroMessage.Warning(null, ex.Message, MessageBoxButtons.OK);
                }
            }
        }
    }
}
