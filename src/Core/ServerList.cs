using System.Collections.Generic;
using SelsaRen.Common.MsSQL.Db;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Remembered SQL Server connections, one per server
    /// </summary>
    public class ServerList
    {
        private List<MsSQLConnectionInfo> m_servers = new List<MsSQLConnectionInfo>();

        public ServerList()
        { }

        /// <summary>
        /// Connection settings of the remembered servers
        /// </summary>
        public List<MsSQLConnectionInfo> Servers
        {
            get { return m_servers; }
        }

        /// <summary>
        /// Adds the server; a server whose name is already in the list is not added again.
        /// </summary>
        public void AddServer(MsSQLConnectionInfo server)
        {
            if (m_servers.Find(s => s.ServerName == server.ServerName) == null)
            {
                m_servers.Add(server);
            }
        }

        /// <summary>
        /// Removes the given connection settings
        /// </summary>
        public void RemoveServer(MsSQLConnectionInfo server)
        {
            m_servers.Remove(server);
        }

        /// <summary>
        /// Removes every connection to the named server
        /// </summary>
        public void RemoveServer(string serverName)
        {
            m_servers.RemoveAll(s => s.ServerName == serverName);
        }
    }
}
