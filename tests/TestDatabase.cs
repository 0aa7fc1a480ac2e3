using System;
using System.Data.Common;
using SelsaRen.Common.MsSQL.Db;
using SelsaRen.Propagate.Core;

namespace SelsaRen.Propagate.Tests
{
    /// <summary>
    /// Databases of the tests on the local server that stubs/start-db.sh starts.
    /// </summary>
    internal static class TestDatabase
    {
        internal const string Server = "127.0.0.1,5433";

        /// <summary>
        /// Makes a new empty database and returns an entry that logs in as the operating-system user.
        /// </summary>
        internal static DeploymentDatabase Create()
        {
            string name = "t_" + Guid.NewGuid().ToString("N");
            Run(new DeploymentDatabase { ServerName = Server, TrustedConnection = true }, "CREATE DATABASE " + name);
            return new DeploymentDatabase { ServerName = Server, DatabaseName = name, TrustedConnection = true };
        }

        /// <summary>
        /// Runs one statement on the database and returns the first value it gives.
        /// </summary>
        internal static object Run(DeploymentDatabase db, string sql)
        {
            var connection = new MsSQLConnection(db.DatabaseInfo);
            try
            {
                connection.Connect();
                using (DbCommand command = connection.Connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return command.ExecuteScalar();
                }
            }
            finally
            {
                connection.CloseConnection();
            }
        }
    }
}
