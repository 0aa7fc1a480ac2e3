// Stands in for the maker's SQL Server connection (SelsaRen.Common.MsSQL.Db.MsSQLConnection).
// SQL Server cannot run here, so it connects to a PostgreSQL server through Npgsql.
using System;
using System.Collections.Generic;
using System.Data.Common;
using Npgsql;

namespace SelsaRen.Common.MsSQL.Db
{
    /// <summary>
    /// One connection, made with the settings in DatabaseInfo.
    /// </summary>
    public class MsSQLConnection
    {
        private NpgsqlConnection m_connection;

        public MsSQLConnection()
        {
        }

        /// <summary>
        /// Takes a copy of the given settings.
        /// </summary>
        public MsSQLConnection(MsSQLConnectionInfo info)
        {
            DatabaseInfo.CopyFrom(info);
        }

        public MsSQLConnectionInfo DatabaseInfo { get; } = new MsSQLConnectionInfo();

        /// <summary>
        /// The open connection after Connect, null before.
        /// </summary>
        public DbConnection Connection
        {
            get { return m_connection; }
        }

        /// <summary>
        /// Opens the connection; throws when the server, database, login or password is wrong.
        /// </summary>
        public void Connect()
        {
            string[] server = DatabaseInfo.ServerName.Split(',');
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
            builder.Host = server[0].Trim();
            if (server.Length > 1)
            {
                builder.Port = int.Parse(server[1].Trim());
            }
            builder.Database = DatabaseInfo.DatabaseName.Length > 0 ? DatabaseInfo.DatabaseName : "postgres";
            if (DatabaseInfo.TrustedConnection)
            {
                builder.Username = Environment.UserName;
            }
            else
            {
                builder.Username = DatabaseInfo.Login;
                builder.Password = DatabaseInfo.Password;
            }
            // No pool, so a closed connection does not keep a dropped database in use.
            builder.Pooling = false;

            NpgsqlConnection connection = new NpgsqlConnection(builder.ConnectionString);
            connection.Open();
            m_connection = connection;
        }

        /// <summary>
        /// Closes the connection, if any.
        /// </summary>
        public void CloseConnection()
        {
            if (m_connection != null)
            {
                m_connection.Dispose();
                m_connection = null;
            }
        }

        /// <summary>
        /// Names of the server's databases (templates left out).
        /// </summary>
        /// <param name="includeSystemDatabases">The program always asks for the server's own databases too.</param>
        public List<string> GetDatabasesList(bool includeSystemDatabases)
        {
            List<string> names = new List<string>();
            using (NpgsqlCommand command = new NpgsqlCommand(
                "SELECT datname FROM pg_database WHERE NOT datistemplate ORDER BY datname", m_connection))
            {
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        names.Add(reader.GetString(0));
                    }
                }
            }
            return names;
        }
    }
}
