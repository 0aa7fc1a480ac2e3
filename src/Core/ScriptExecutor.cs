using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Threading;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Propagate.Core.Enums;
using SelsaRen.Propagate.UI;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Runs (or only parses) the scripts of a deployment against the target databases and keeps the
    /// outcome of every database×script pair in Results.
    /// </summary>
    public class ScriptExecutor
    {
        internal delegate void DelegateOnUpdateDatabaseStatus(DeploymentDatabase db, ScriptExecutionStatus status, string text);
        internal delegate void DelegateOnUpdateTotalProgress(int done, int total);

        /// <summary>
        /// Raised on the worker thread when a database starts a script (Executing, with the script's
        /// short name) and when it is done (Succeeded, Failed with the error, or Skipped).
        /// </summary>
        internal event DelegateOnUpdateDatabaseStatus OnUpdateDatabaseStatus;

        /// <summary>
        /// Raised on the worker thread after each database×script pair is done.
        /// </summary>
        internal event DelegateOnUpdateTotalProgress OnUpdateTotalProgress;

        /// <summary>
        /// A line that holds only GO (any case, surrounding whitespace allowed) ends a batch.
        /// </summary>
        private static readonly Regex s_batchSeparator = new Regex(@"^[^\S\r\n]*GO[^\S\r\n]*\r?$",
            RegexOptions.IgnoreCase | RegexOptions.Multiline);

        private List<DeploymentDatabase> m_databases;
        private List<ScriptFileListItem> m_scripts;
        private ScriptExecuteErrorHandlingType m_errorHandling;
        private bool m_compileOnly;
        private ScriptExecutionResultSet m_results = new ScriptExecutionResultSet();
        private List<Thread> m_workers = new List<Thread>();
        private int m_nextDatabase;
        private int m_done;
        private int m_total;
        private volatile bool m_stopExecuting;

        /// <summary>
        /// Creates the executor; every database×script pair starts as Pending.
        /// </summary>
        /// <param name="databases">Databases to run on, in this order.</param>
        /// <param name="scripts">Scripts to run, in this order; their ScriptText is what runs.</param>
        /// <param name="errorHandling">What a failed batch does to the rest of the run.</param>
        /// <param name="compileOnly">Parse only: every script runs in a transaction that is rolled back.</param>
        internal ScriptExecutor(DeploymentDatabaseList databases, ScriptFileList scripts,
            ScriptExecuteErrorHandlingType errorHandling, bool compileOnly)
        {
            m_databases = new List<DeploymentDatabase>(databases.Databases);
            m_scripts = new List<ScriptFileListItem>(scripts);
            m_errorHandling = errorHandling;
            m_compileOnly = compileOnly;
            m_total = m_databases.Count * m_scripts.Count;

            foreach (DeploymentDatabase db in m_databases)
            {
                foreach (ScriptFileListItem script in m_scripts)
                {
                    m_results.SetResult(db, script.Filename, ScriptExecutionStatus.Pending);
                }
            }
        }

        /// <summary>
        /// Results of the run, grouped by database and by script.
        /// </summary>
        internal ScriptExecutionResultSet Results
        {
            get { return m_results; }
        }

        /// <summary>
        /// Runs every script on every database and returns when all is done. Serial runs one
        /// database at a time; Parallel runs up to GuiOptions.ThreadCount databases at once.
        /// </summary>
        public void Execute()
        {
            UpdateTotalProgress(0);
            try
            {
                if (GuiOptions.Instance.ScriptExecutionParallel == ScriptExecutionParallelType.Parallel)
                {
                    // The options spin box has no minimum, so a count below one still runs one
                    // database at a time.
                    int threadCount = Math.Min(Math.Max(GuiOptions.Instance.ThreadCount, 1), m_databases.Count);
                    for (int i = 0; i < threadCount; i++)
                    {
                        Thread worker = new Thread(ExecuteDatabases);
                        worker.Name = "ScriptExecutionWorker" + i;
                        m_workers.Add(worker);
                        worker.Start();
                    }
                    foreach (Thread worker in m_workers)
                    {
                        worker.Join();
                    }
                }
                else
                {
                    ExecuteDatabases();
                }
            }
            finally
            {
                // Stop aborts only the thread that called Execute, so the workers are aborted here;
                // each closes its connection in its own finally.
                foreach (Thread worker in m_workers)
                {
                    if (worker.IsAlive)
                    {
                        worker.Abort();
                        worker.Join();
                    }
                }
                lock (m_results)
                {
                    // A script that was running when the run was stopped is canceled, like the
                    // scripts that had not started.
                    foreach (ScriptExecutionResult dbResult in m_results.ResultsByDatabase)
                    {
                        dbResult.ChildResults.FindAll(r => r.Status == ScriptExecutionStatus.Executing)
                            .ForEach(r => r.Status = ScriptExecutionStatus.Canceled);
                    }
                    m_results.CalculateStatistics();
                }
            }
        }

        /// <summary>
        /// Takes the databases one by one, in list order, until none is left.
        /// </summary>
        private void ExecuteDatabases()
        {
            int index;
            while ((index = Interlocked.Increment(ref m_nextDatabase) - 1) < m_databases.Count)
            {
                ExecuteDatabase(m_databases[index]);
            }
        }

        /// <summary>
        /// Runs the scripts on one database, over one connection, or a new connection for each
        /// script when GuiOptions.NewConnectionForEachScript is set.
        /// </summary>
        private void ExecuteDatabase(DeploymentDatabase db)
        {
            MsSQLConnection connection = null;
            bool skipDatabase = false;
            bool anyRan = false;
            string failure = null;
            try
            {
                foreach (ScriptFileListItem script in m_scripts)
                {
                    if (skipDatabase || m_stopExecuting)
                    {
                        SetResult(db, script.Filename, ScriptExecutionStatus.Skipped, null);
                        UpdateTotalProgress(Interlocked.Increment(ref m_done));
                        continue;
                    }

                    anyRan = true;
                    SetResult(db, script.Filename, ScriptExecutionStatus.Executing, null);
                    UpdateDatabaseStatus(db, ScriptExecutionStatus.Executing, script.ShortFilename);

                    string error;
                    try
                    {
                        if (connection == null)
                        {
                            connection = new MsSQLConnection(db.DatabaseInfo);
                            connection.Connect();
                        }
                        error = ExecuteScript(connection.Connection, db, script);
                    }
                    catch (Exception ex) when (!(ex is ThreadAbortException))
                    {
                        // Connecting failed: the script fails with the message, and the next
                        // script (if the error handling goes on) tries to connect again.
                        error = ex.Message;
                        if (connection != null)
                        {
                            connection.CloseConnection();
                            connection = null;
                        }
                    }

                    if (GuiOptions.Instance.NewConnectionForEachScript && connection != null)
                    {
                        connection.CloseConnection();
                        connection = null;
                    }

                    if (error == null)
                    {
                        SetResult(db, script.Filename, ScriptExecutionStatus.Succeeded, null);
                    }
                    else
                    {
                        failure = error;
                        SetResult(db, script.Filename, ScriptExecutionStatus.Failed, error);
                        if (m_errorHandling == ScriptExecuteErrorHandlingType.StopExecutingDatabase)
                        {
                            skipDatabase = true;
                        }
                        else if (m_errorHandling == ScriptExecuteErrorHandlingType.StopExecuting)
                        {
                            m_stopExecuting = true;
                        }
                    }
                    UpdateTotalProgress(Interlocked.Increment(ref m_done));
                }
            }
            finally
            {
                if (connection != null)
                {
                    connection.CloseConnection();
                }
            }

            if (failure != null)
            {
                UpdateDatabaseStatus(db, ScriptExecutionStatus.Failed, failure);
            }
            else
            {
                UpdateDatabaseStatus(db, anyRan ? ScriptExecutionStatus.Succeeded : ScriptExecutionStatus.Skipped, String.Empty);
            }
        }

        /// <summary>
        /// Runs the batches of the script's text.
        /// </summary>
        /// <returns>null on success, otherwise the server's message(s) for the failed batch(es).</returns>
        private string ExecuteScript(DbConnection connection, DeploymentDatabase db, ScriptFileListItem script)
        {
            string error = null;
            // A parse runs all batches of the script in one transaction that is rolled back after
            // the last one, so a batch sees what the earlier batches of the script made.
            DbTransaction transaction = m_compileOnly ? connection.BeginTransaction() : null;
            bool continueExecuting = m_errorHandling == ScriptExecuteErrorHandlingType.ContinueExecuting;
            foreach (string batch in s_batchSeparator.Split(script.ScriptText))
            {
                if (batch.Trim().Length == 0)
                {
                    continue;
                }

                try
                {
                    // The savepoint lets the batches after a failed one still run in the parse.
                    if (transaction != null && continueExecuting)
                    {
                        ExecuteBatch(connection, transaction, db, script, "SAVEPOINT batch");
                    }
                    ExecuteBatch(connection, transaction, db, script, batch);
                }
                catch (Exception ex) when (!(ex is ThreadAbortException))
                {
                    error = error == null ? ex.Message : error + Environment.NewLine + ex.Message;
                    // Only ContinueExecuting runs the script's remaining batches.
                    if (!continueExecuting)
                    {
                        break;
                    }
                    if (transaction != null)
                    {
                        ExecuteBatch(connection, transaction, db, script, "ROLLBACK TO SAVEPOINT batch");
                    }
                }
            }
            // A stop leaves before this; closing the connection then ends the transaction.
            if (transaction != null)
            {
                transaction.Rollback();
            }
            return error;
        }

        /// <summary>
        /// Runs one batch, in the parse's transaction (null when executing), and keeps the rows
        /// of every result set it returns.
        /// </summary>
        private void ExecuteBatch(DbConnection connection, DbTransaction transaction, DeploymentDatabase db, ScriptFileListItem script, string batch)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = batch;
                command.Transaction = transaction;
                // Deployment scripts may run long; only Stop ends them.
                command.CommandTimeout = 0;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount > 0)
                        {
                            AddResultData(db, script.Filename, ReadResultData(reader));
                        }
                    }
                    while (reader.NextResult());
                }
            }
        }

        /// <summary>
        /// Reads the column names and rows of the reader's current result set.
        /// </summary>
        private static ScriptExecutionResultData ReadResultData(DbDataReader reader)
        {
            ScriptExecutionResultData data = new ScriptExecutionResultData();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                data.Columns.Add(reader.GetName(i));
            }
            while (reader.Read())
            {
                object[] values = new object[reader.FieldCount];
                reader.GetValues(values);
                data.Rows.Add(new ScriptExecutionResultData.Row(new List<object>(values)));
            }
            return data;
        }

        /// <summary>
        /// Keeps the data on the database×script leaf of the by-database results.
        /// </summary>
        private void AddResultData(DeploymentDatabase db, string scriptFileName, ScriptExecutionResultData data)
        {
            lock (m_results)
            {
                ScriptExecutionResult dbResult = m_results.ResultsByDatabase.Find(r => r.Database == db);
                dbResult.ChildResults.Find(r => String.Compare(r.ScriptFileName, scriptFileName, StringComparison.OrdinalIgnoreCase) == 0)
                    .ResultData.Add(data);
            }
        }

        private void SetResult(DeploymentDatabase db, string scriptFileName, ScriptExecutionStatus status, string description)
        {
            lock (m_results)
            {
                m_results.SetResult(db, scriptFileName, status, description);
            }
        }

        private void UpdateDatabaseStatus(DeploymentDatabase db, ScriptExecutionStatus status, string text)
        {
            if (OnUpdateDatabaseStatus != null)
            {
                OnUpdateDatabaseStatus(db, status, text);
            }
        }

        private void UpdateTotalProgress(int done)
        {
            if (OnUpdateTotalProgress != null)
            {
                OnUpdateTotalProgress(done, m_total);
            }
        }
    }
}
