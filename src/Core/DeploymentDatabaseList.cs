using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SelsaRen.Common.Logging;
using SelsaRen.Common.Misc;
using SelsaRen.Propagate.Properties;
using SelsaRen.Propagate.UI;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Class representing database list
    /// </summary>
    public class DeploymentDatabaseList : IEnumerable<DeploymentDatabase>
    {
        private string m_name = String.Empty;
        private List<DeploymentDatabase> m_dbs = new List<DeploymentDatabase>();
        private string m_path = String.Empty;

        /// <summary>
        /// Get true if the deployment contains at least one Azure DB that uses Interactive authentication 
        /// </summary>
        public bool ContainsAzureInteractive
        {
            // True as soon as one entry qualifies; false for an empty list.
            get { return m_dbs.Any(x => x.IsAzureInteractive); }
        }

        public DeploymentDatabaseList()
        { }

        /// <summary>
        /// List name
        /// </summary>
        public string Name
        {
            get { return this.m_name; }
            set { this.m_name = value; }
        }

        /// <summary>
        /// List with registered databases
        /// </summary>
        public List<DeploymentDatabase> Databases
        {
            get { return this.m_dbs; }
            set { this.m_dbs = value; }
        }

        /// <summary>
        /// List with checked databases
        /// </summary>
        public List<DeploymentDatabase> CheckedDatabases
        {
            get
            {
                // Builds a new list on each call, so adding to or removing from the result does
                // not change the stored databases.
                List<DeploymentDatabase> list = new List<DeploymentDatabase>();
                foreach (DeploymentDatabase db in this.m_dbs)
                {
                    if (db.Checked)
                    {
                        list.Add(db);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Checks if the database already exists in the list
        /// </summary>
        /// <param name="db">Database to check</param>
        /// <returns>True or false depending if the database alerady exists in the list</returns>
        public bool IsDatabaseExists(DeploymentDatabase db)
        {
            foreach (DeploymentDatabase deploymentDb in this.m_dbs)
            {
                // Equality is decided by AreEqualDbs, not by reference, so two separate objects
                // pointing at the same database count as duplicates.
                if (DeploymentDatabase.AreEqualDbs(db, deploymentDb))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds database to the current list
        /// </summary>
        /// <param name="db">Database to add</param>
        public void Add(DeploymentDatabase db)
        {
            // Duplicates are silently ignored, with no error or return value to tell the caller.
            if (this.IsDatabaseExists(db))
                return;
            this.m_dbs.Add(db);
        }

        public void Clear()
        {
            this.m_dbs.Clear();
        }
        /// <summary>
        /// Converts the database list to XML
        /// </summary>
        /// <returns>Database list converted to XML</returns>
        public string ParseToXml(string path = "")
        {
            if (!String.IsNullOrEmpty(path))
            {
                // An empty or null path keeps the previously stored path.
                this.m_path = path;
            }
            String xmlString = String.Format("<DatabaseList Name=\"{0}\">\r\n", StrUtils.XmlEncode(this.m_name));
            foreach (DeploymentDatabase db in this.m_dbs)
            {
                // Names and logins are XML-encoded so that quotes, ampersands and angle brackets
                // survive the round trip through LoadFromXml. Booleans are written as "True" or
                // "False", which is the form LoadFromXml compares against.
                xmlString += String.Format("<Database ServerName=\"{0}\" DatabaseName=\"{1}\" Checked=\"{2}\" TrustedConnection=\"{3}\" Login=\"{4}\" StoreEncryptedPassword=\"{5}\" Password=\"{6}\"/>\r\n", StrUtils.XmlEncode(db.ServerName), StrUtils.XmlEncode(db.DatabaseName), db.Checked, db.TrustedConnection, StrUtils.XmlEncode(db.Login), db.StoreEncryptedPassword, Crypto2.Encrypt(db.DatabaseInfo.Password));
            }
            xmlString += "</DatabaseList>";
            return xmlString;
        }

        public void LoadFromXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Takes the name from the document's root element, after any XML declaration or
            // comment.
            Name = doc.DocumentElement.Attributes["Name"].Value;
            foreach (XmlElement xmlElement in doc.GetElementsByTagName("Database"))
            {
                DeploymentDatabase database = new DeploymentDatabase();
                // Only the exact text "True" yields true; "1", "true" or a missing attribute give
                // false.
                database.Checked = xmlElement.GetAttribute("Checked").Equals("True");
                database.DatabaseName = xmlElement.GetAttribute("DatabaseName");
                database.ServerName = xmlElement.GetAttribute("ServerName");
                database.Login = xmlElement.GetAttribute("Login");
                database.TrustedConnection = xmlElement.GetAttribute("TrustedConnection").Equals("True");
                database.StoreEncryptedPassword = xmlElement.GetAttribute("StoreEncryptedPassword").Equals("True");
                try
                {
                    // If decryption fails, the stored text is used as the password unchanged,
                    // which lets a list saved with a plain-text password still load; a warning is
                    // logged.
                    database.Password = Crypto2.Decrypt(xmlElement.GetAttribute("Password"));
                }
                catch (Exception ex)
                {
                    database.Password = xmlElement.GetAttribute("Password");
                    Logger.Warning(GuiStrings.UnableToDecrypt);
                    Logger.Exception(ex);
                }
                // Entries are appended without a duplicate check, unlike Add, and the list is not
                // cleared first, so loading twice doubles the entries.
                this.m_dbs.Add(database);
            }
        }

        public bool Contains(DeploymentDatabase item)
        {
            return IsDatabaseExists(item);
        }

        public void CopyTo(DeploymentDatabase[] array, int arrayIndex)
        {
            
        }

        public bool Remove(DeploymentDatabase item)
        {
            return this.m_dbs.Remove(item);
        }

        public IEnumerator<DeploymentDatabase> GetEnumerator()
        {
            return Databases.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Databases.GetEnumerator();
        }
        [XmlAttribute]
        public string DatabaseListPath
        {
            get { return this.m_path; }
            set { this.m_path = value; } 
        }

        public int Count
        {
            // Counts every database, checked or not.
            get { return Databases.Count; } 
        }

        public bool IsReadOnly
        {
            get { return false; }
        }
    }
}
