// Stands in for the maker's SQL Server connection settings (SelsaRen.Common.MsSQL.Db.MsSQLConnectionInfo).
// Here they describe a login to the local PostgreSQL server that replaces SQL Server.
namespace SelsaRen.Common.MsSQL.Db
{
    /// <summary>
    /// Server, database and credentials of one connection.
    /// </summary>
    public class MsSQLConnectionInfo
    {
        /// <summary>
        /// "host" or "host,port".
        /// </summary>
        public string ServerName { get; set; } = string.Empty;

        /// <summary>
        /// Empty for the server's default database.
        /// </summary>
        public string DatabaseName { get; set; } = string.Empty;

        public string Login { get; set; } = string.Empty;

        /// <summary>
        /// Plain text.
        /// </summary>
        public string Password { get; set; } = string.Empty;

        /// <summary>
        /// Windows authentication: log in as the operating-system user, without a password.
        /// </summary>
        public bool TrustedConnection { get; set; }

        /// <summary>
        /// Azure interactive sign-in; stored only, as it is not available here.
        /// </summary>
        public bool IsAzureInteractive { get; set; }

        public void CopyFrom(MsSQLConnectionInfo info)
        {
            ServerName = info.ServerName;
            DatabaseName = info.DatabaseName;
            Login = info.Login;
            Password = info.Password;
            TrustedConnection = info.TrustedConnection;
            IsAzureInteractive = info.IsAzureInteractive;
        }
    }
}
