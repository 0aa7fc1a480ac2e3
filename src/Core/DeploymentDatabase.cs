using System;
using SelsaRen.Common.MsSQL.Db;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// One target database of a database list: server, database, credentials and check state.
    /// </summary>
    public class DeploymentDatabase
    {
        private MsSQLConnectionInfo m_databaseInfo = new MsSQLConnectionInfo();
        private bool m_checked = true;
        private bool m_storeEncryptedPassword;
        private bool m_connectionFailed;

        public DeploymentDatabase()
        { }

        /// <summary>
        /// Connection settings of the database. The name and credential properties below read and
        /// write through to it, so a CopyFrom on it also changes them.
        /// </summary>
        public MsSQLConnectionInfo DatabaseInfo
        {
            get { return m_databaseInfo; }
        }

        /// <summary>
        /// Server name
        /// </summary>
        public string ServerName
        {
            get { return m_databaseInfo.ServerName ?? String.Empty; }
            set { m_databaseInfo.ServerName = value; }
        }

        /// <summary>
        /// Database name
        /// </summary>
        public string DatabaseName
        {
            get { return m_databaseInfo.DatabaseName ?? String.Empty; }
            set { m_databaseInfo.DatabaseName = value; }
        }

        /// <summary>
        /// Login used with SQL Server authentication
        /// </summary>
        public string Login
        {
            get { return m_databaseInfo.Login ?? String.Empty; }
            set { m_databaseInfo.Login = value; }
        }

        /// <summary>
        /// Password used with SQL Server authentication
        /// </summary>
        public string Password
        {
            get { return m_databaseInfo.Password ?? String.Empty; }
            set { m_databaseInfo.Password = value; }
        }

        /// <summary>
        /// True for Windows authentication
        /// </summary>
        public bool TrustedConnection
        {
            get { return m_databaseInfo.TrustedConnection; }
            set { m_databaseInfo.TrustedConnection = value; }
        }

        /// <summary>
        /// Is the password stored encrypted in saved lists and projects
        /// </summary>
        public bool StoreEncryptedPassword
        {
            get { return m_storeEncryptedPassword; }
            set { m_storeEncryptedPassword = value; }
        }

        /// <summary>
        /// Is the database set for processing (default value is true)
        /// </summary>
        public bool Checked
        {
            get { return m_checked; }
            set { m_checked = value; }
        }

        /// <summary>
        /// Set by the last connection check when connecting failed
        /// </summary>
        public bool ConnectionFailed
        {
            get { return m_connectionFailed; }
            set { m_connectionFailed = value; }
        }

        /// <summary>
        /// Name shown for the database, in the "server.database" form
        /// </summary>
        public string DisplayName
        {
            get { return ServerName + "." + DatabaseName; }
        }

        /// <summary>
        /// True for an Azure database that uses Interactive authentication
        /// </summary>
        public bool IsAzureInteractive
        {
            get { return m_databaseInfo.IsAzureInteractive; }
        }

        /// <summary>
        /// Checks if two entries point at the same database, by server and database name
        /// </summary>
        public static bool AreEqualDbs(DeploymentDatabase db1, DeploymentDatabase db2)
        {
            return db1.ServerName.Equals(db2.ServerName) && db1.DatabaseName.Equals(db2.DatabaseName);
        }
    }
}
