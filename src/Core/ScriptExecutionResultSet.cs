using System;
using System.Collections.Generic;
using SelsaRen.Propagate.Core.Enums;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Set of results from the deployment operation.
    /// </summary>
    public class ScriptExecutionResultSet
    {
        private int m_totalSucceeded = 0;
        private int m_totalFailed = 0;
        private int m_totalSkipped = 0;
        private DateTime m_startTime = DateTime.Now;
        private List<ScriptExecutionResult> m_resultsByDatabase = new List<ScriptExecutionResult>();
        private List<ScriptExecutionResult> m_resultsByScript = new List<ScriptExecutionResult>();

        /// <summary>
        /// Creates the result set.
        /// </summary>
        internal ScriptExecutionResultSet()
        {
        }

        /// <summary>
        /// The time that the deployment operation started.
        /// </summary>
        internal DateTime StartTime
        {
            get { return m_startTime; }
            set { m_startTime = value; }
        }

        /// <summary>
        /// Deployment results, grouped by database.
        /// </summary>
        internal List<ScriptExecutionResult> ResultsByDatabase
        {
            get { return m_resultsByDatabase; }
            set { m_resultsByDatabase = value; }
        }

        /// <summary>
        /// Deployment results, grouped by script.
        /// </summary>
        internal List<ScriptExecutionResult> ResultsByScript
        {
            get { return m_resultsByScript; }
            set { m_resultsByScript = value; }
        }

        /// <summary>
        /// Gets the number of succeeded deployments.
        /// </summary>
        internal int TotalSucceeded
        {
            get { return m_totalSucceeded; }
        }

        /// <summary>
        /// Gets the number of failed deployments.
        /// </summary>
        internal int TotalFailed
        {
            get { return m_totalFailed; }
        }

        /// <summary>
        /// Gets the number of skipped deployments.
        /// </summary>
        internal int TotalSkipped
        {
            get { return m_totalSkipped; }
        }

        /// <summary>
        /// Gets the result for the specified database or null if it doesn't exist.
        /// </summary>
        /// <param name="results">Set of results to search within.</param>
        /// <param name="db">A database to find matching result for.</param>
        /// <returns>A matching database result, or null if not found.</returns>
        private ScriptExecutionResult GetResultByDatabase(List<ScriptExecutionResult> results, DeploymentDatabase db)
        {
            if (results == null)
            {
                return null;
            }

            foreach (ScriptExecutionResult result in results)
            {
                // Matches by reference, so a different object describing the same database gets
                // its own result.
                if (result.Database == db)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the result for the specified script or null if it doesn't exist.
        /// </summary>
        /// <param name="results">Set of results to search within.</param>
        /// <param name="scriptFileName">A full path to a script file to find matching result for.</param>
        /// <returns>A matching script result, or null if not found.</returns>
        private ScriptExecutionResult GetResultByScript(List<ScriptExecutionResult> results, string scriptFileName)
        {
            if (results == null)
            {
                return null;
            }

            foreach (ScriptExecutionResult result in results)
            {
                // Script paths are compared without regard to case, so "A.sql" and "a.sql" share
                // one entry.
                if (String.Compare(result.ScriptFileName, scriptFileName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return result;
                }
            }

            return null;
        }


        /// <summary>
        /// Sets the results of the single script or all scripts (if fileName is null).
        /// </summary>
        internal void SetResult(DeploymentDatabase db, string scriptFileName, ScriptExecutionStatus status)
        {
            SetResult(db, scriptFileName, status, null);
        }

        /// <summary>
        /// Sets the results of the single script or all scripts (if fileName is null).
        /// </summary>
        /// <param name="db">A database to set the result for.</param>
        /// <param name="scriptFileName">Full path and file name of the script, or null to set for all scripts.</param>
        /// <param name="status">Result (status) of the script.</param>
        /// <param name="description">Additional information about the status, may be null.</param>
        internal void SetResult(DeploymentDatabase db, string scriptFileName, ScriptExecutionStatus status, string description)
        {
            // Update summary by database (shows script status per database)
            ScriptExecutionResult resultByDatabase = GetResultByDatabase(m_resultsByDatabase, db);
            if (resultByDatabase == null)
            {
                resultByDatabase = new ScriptExecutionResult(db, null, ScriptExecutionStatus.Pending);
                m_resultsByDatabase.Add(resultByDatabase);
            }
            resultByDatabase.Status = status;
            resultByDatabase.Description = description;

            // Update summary by script (shows database deployment status per script)
            ScriptExecutionResult resultByScript = GetResultByScript(m_resultsByScript, scriptFileName);
            if (resultByScript == null)
            {
                // Likewise, the per-script summary holds only the status of the most recent
                // database it ran on.
                resultByScript = new ScriptExecutionResult(null, scriptFileName, ScriptExecutionStatus.Pending);
                m_resultsByScript.Add(resultByScript);
            }
            resultByScript.Status = status;
            resultByScript.Description = description;

            // Update result by database and script (specific result)
            ScriptExecutionResult specificResult = GetResultByDatabase(resultByScript.ChildResults, db);
            if (specificResult == null)
            {
                specificResult = new ScriptExecutionResult(db, scriptFileName, ScriptExecutionStatus.Pending);
                resultByDatabase.ChildResults.Add(specificResult);
                resultByScript.ChildResults.Add(specificResult);
            }
            specificResult.Status = status;
            specificResult.Description = description;
        }

        /// <summary>
        /// Calculates the statistics for the entire deployment set.
        /// </summary>
        internal void CalculateStatistics()
        {
            // Totals are reset first so repeated calls do not add up. Only the database tree feeds
            // the totals, because counting the script tree as well would count every leaf twice.
            m_totalSucceeded = 0;
            m_totalFailed = 0;
            m_totalSkipped = 0;
            foreach (ScriptExecutionResult deploymentResult in m_resultsByDatabase)
            {
                deploymentResult.CalculateStatistics();

                m_totalSucceeded += deploymentResult.CountSucceeded;
                m_totalFailed += deploymentResult.CountFailed;
                m_totalSkipped += deploymentResult.CountSkipped;
            }

            foreach (ScriptExecutionResult scriptResult in m_resultsByScript)
            {
                scriptResult.CalculateStatistics();
            }
        }
    }
}
