/*
 * Tries to open a connection to each database in a DeploymentDatabaseList in turn, and records on
 * each DeploymentDatabase whether the attempt failed. OnStageStart fires once with the database
 * count before any attempt. OnUpdateProgress fires before each attempt with a message and the
 * zero-based index. Handlers must therefore be attached before CheckConnections is called.
 */
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Propagate.Properties;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Checks the databases from the list by trying to connect on them
    /// </summary>
    public class CheckConnectionHelper
    {
        internal delegate void DelegateOnStageStart(int dbCount);
        internal delegate void DelegateOnUpdateProgress(string text, int dbIndex);

        internal event DelegateOnStageStart OnStageStart;
        internal event DelegateOnUpdateProgress OnUpdateProgress;
        private DeploymentDatabaseList m_dbList;

        internal CheckConnectionHelper(DeploymentDatabaseList dbList)
        {
            m_dbList = dbList;
        }

        private void StageStart(int dbCount)
        {
            if (OnStageStart != null)
            {
                OnStageStart(dbCount);
            }
        }
        private void UpdateProgress(string text, int dbIndex)
        {
            if (OnUpdateProgress != null)
            {
                OnUpdateProgress(text, dbIndex);
            }
        }
        /// <summary>
        /// Starts the real database connecting
        /// </summary>
        /// <returns>true if at least one connection failed, otherwise false</returns>
        public bool CheckConnections()
        {
            bool oneFailed = false;
            int dbCount = m_dbList.Databases.Count;
            int dbIndex = 0;
            StageStart(dbCount);

            // Any exception from copying the settings or from connecting marks only that database
            // as failed, and the loop moves on. For example, with three databases where the second
            // cannot connect, ConnectionFailed becomes false, true, false and the method returns
            // true. An empty list raises StageStart(0) and returns false.
            foreach (DeploymentDatabase db in m_dbList.Databases)
            {
                MsSQLConnection connection = new MsSQLConnection();
                try
                {
                    UpdateProgress("Connecting to [" + db.DisplayName + "]", dbIndex);
                    connection.DatabaseInfo.CopyFrom(db.DatabaseInfo);
                    connection.Connect();
                    db.ConnectionFailed = false;
                }
                catch
                {
                    db.ConnectionFailed = true;
                    oneFailed = true;
                }
                finally
                {
                    // Runs after success and failure alike, so every attempted connection is
                    // closed and dbIndex stays in step with the databases visited.
                    connection.CloseConnection();

                    dbIndex++;
                }
            }
            return oneFailed;
        }
    }
}
