using System.Collections.Generic;
using SelsaRen.Propagate.Core.Enums;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Result of a script on a database. Top-level nodes of a result set hold one database (or one
    /// script) and have a child result per database×script pair.
    /// </summary>
    public class ScriptExecutionResult
    {
        private DeploymentDatabase m_database;
        private string m_scriptFileName;
        private ScriptExecutionStatus m_status;
        private string m_description;
        private List<ScriptExecutionResult> m_childResults = new List<ScriptExecutionResult>();
        private List<ScriptExecutionResultData> m_resultData = new List<ScriptExecutionResultData>();
        private int m_countSucceeded;
        private int m_countFailed;
        private int m_countSkipped;

        /// <summary>
        /// Creates the result.
        /// </summary>
        /// <param name="db">The database, or null for a node of the by-script tree.</param>
        /// <param name="scriptFileName">Full path of the script, or null for a node of the by-database tree.</param>
        /// <param name="status">Initial status.</param>
        internal ScriptExecutionResult(DeploymentDatabase db, string scriptFileName, ScriptExecutionStatus status)
        {
            m_database = db;
            m_scriptFileName = scriptFileName;
            m_status = status;
        }

        internal DeploymentDatabase Database
        {
            get { return m_database; }
        }

        internal string ScriptFileName
        {
            get { return m_scriptFileName; }
        }

        internal ScriptExecutionStatus Status
        {
            get { return m_status; }
            set { m_status = value; }
        }

        /// <summary>
        /// Additional information about the status, may be null.
        /// </summary>
        internal string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        internal List<ScriptExecutionResult> ChildResults
        {
            get { return m_childResults; }
        }

        /// <summary>
        /// Rows that the data-returning batches of the script gave on the database, one entry per
        /// result set. Filled on the database×script leaves of the by-database tree.
        /// </summary>
        internal List<ScriptExecutionResultData> ResultData
        {
            get { return m_resultData; }
        }

        internal int CountSucceeded
        {
            get { return m_countSucceeded; }
        }

        internal int CountFailed
        {
            get { return m_countFailed; }
        }

        internal int CountSkipped
        {
            get { return m_countSkipped; }
        }

        /// <summary>
        /// Counts the child results by status.
        /// </summary>
        internal void CalculateStatistics()
        {
            m_countSucceeded = 0;
            m_countFailed = 0;
            m_countSkipped = 0;
            foreach (ScriptExecutionResult result in m_childResults)
            {
                switch (result.Status)
                {
                    case ScriptExecutionStatus.Succeeded:
                        m_countSucceeded++;
                        break;
                    case ScriptExecutionStatus.Failed:
                        m_countFailed++;
                        break;
                    case ScriptExecutionStatus.Skipped:
                        m_countSkipped++;
                        break;
                }
            }
        }
    }
}
