/*
 * Keeps a set of DeploymentDatabaseList objects together with the name of the list currently in
 * use. ParseFromXml turns XML text into a new list and appends it to the set reachable through
 * GuiOptions.Instance, which need not be the instance it is called on. SavePasswordToXml appends
 * password attributes for one database to a StringBuilder.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using SelsaRen.Common.Misc;
using System.Xml.Serialization;
using SelsaRen.Propagate.UI;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Class representing database list set
    /// </summary>
    public class DeploymentDatabaseListSet : IEnumerable<DeploymentDatabaseList>
    {
        private String currentListName = String.Empty;
        private List<DeploymentDatabaseList> lists = new List<DeploymentDatabaseList>();

        public DeploymentDatabaseListSet()
        { }

        /// <summary>
        /// Gets the name of the currently active database list
        /// </summary>
        public string CurrentListName
        {
            get { return this.currentListName; }
            set { this.currentListName = value; }
        }

        /// <summary>
        /// List with database lists
        /// </summary>
        public List<DeploymentDatabaseList> Lists
        {
            get { return this.lists; }
            set { this.lists = value; }
        }

        public int Count
        {
            get { return this.lists.Count; } 
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void ParseFromXml(string xml, string path)
        {
            XmlDocument doc = new XmlDocument();
            DeploymentDatabaseList list = new DeploymentDatabaseList();
            list.DatabaseListPath = path;
            doc.LoadXml(xml);
            list.LoadFromXml(xml);
            GuiOptions.Instance.DeploymentDatabaseListSet.Lists.Add(list);
        }

        private void SavePasswordToXml(StringBuilder sbXml, DeploymentDatabase db)
        {
            bool storeEncryptedPassword = db.StoreEncryptedPassword;

            // A trial encryption decides what is written. If Crypto2.Encrypt throws
            // CryptographicException, StoreEncryptedPassword is written as "0" and no Password
            // attribute follows, so the password is left out instead of the whole write failing.
            // Otherwise "1" and the encrypted text are appended, each with a leading space that
            // separates it from the previous attribute.
            if (db.StoreEncryptedPassword)
            {
                try
                {
                    Crypto2.Encrypt(db.Password);
                }
                catch (CryptographicException)
                {
                    storeEncryptedPassword = false;
                }
            }

            sbXml.AppendFormat(@" StoreEncryptedPassword=""{0}""", storeEncryptedPassword ? "1" : "0");
            if (storeEncryptedPassword)
            {
                sbXml.AppendFormat(@" Password=""{0}""", Crypto2.Encrypt(db.Password));
            }
        }

        public void Add(DeploymentDatabaseList item)
        {
            if (!Contains(item))
            {
                this.lists.Add(item);
            }
        }

        public void Clear()
        {
            // Replaces the list object rather than emptying it, so a List obtained earlier through
            // Lists keeps its old contents.
            this.lists = new List<DeploymentDatabaseList>();
        }

        /// <summary>
        /// Uses Equals, which DeploymentDatabaseList does not override, so matching is by
        /// reference. Two separate lists with the same name and databases are both kept by Add.
        /// </summary>
        public bool Contains(DeploymentDatabaseList item)
        {
            for (int i = 0; i < this.lists.Count; i++)
            {
                if (this.lists[i].Equals(item))
                {
                    return true;
                }
            }
            return false;
        }

        public void CopyTo(DeploymentDatabaseList[] array, int arrayIndex)
        {
            this.lists.CopyTo(array, arrayIndex);
        }

        public bool Remove(DeploymentDatabaseList item)
        {
            return this.lists.Remove(item);
        }

        public IEnumerator<DeploymentDatabaseList> GetEnumerator()
        {
            return this.lists.GetEnumerator();

        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Lists.GetEnumerator();
        }
    }
}
