/*
 * Holds one script's checked flag, path, text and status flags for the script lists. When no path
 * has been set, Filename and ShortFilename build a name from NumberOfNewScripts, and Filename
 * places that name under the configured default export location.
 */
using System;
using System.IO;
using SelsaRen.Propagate.UI;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Contains the information about a (script) file
    /// </summary>
    public class ScriptFileListItem
    {
        private int m_count;
        private bool m_modified;
        private bool m_readOnly;
        private bool m_isNew;

        public bool IsLoaded { get; set; }
        private bool chk = true;
        private string filename = string.Empty;
        /// <summary>
        /// A new item starts with a comment line, so its text is not empty until ScriptText is
        /// assigned.
        /// </summary>
        private string scriptText = string.Format("/* script */{0}", Environment.NewLine);

        public ScriptFileListItem()
        {}
        /// <summary>
        /// Chains with an empty filename, so Filename and ShortFilename fall back to the generated
        /// name.
        /// </summary>
        public ScriptFileListItem(bool chk) : this(chk, string.Empty)
        {}

        /// <summary>
        /// Is script modified
        /// </summary>
        public bool Modified
        {
            get 
            {
                if (m_modified)
                    return true;

                return false;
            }
            set { m_modified = value; }
        }

        public bool IsNew
        {
            get 
            {
                return m_isNew;
            }
            set { m_isNew = value; }
        }

        public ScriptFileListItem(bool chk, string filename)
        {
            this.chk = chk;
            this.filename = filename;
        }

        /// <summary>
        /// Is script set for processing
        /// </summary>
        public bool Checked
        {
            get { return chk; }
            set { chk = value; }
        }

        /// <summary>
        /// Script filename
        /// </summary>
        public string Filename
        {
            get
             { 
                     try
                    {
                                  // With no path, NumberOfNewScripts 3 and an export location of
                                  // C:\Export, this yields C:\Export\script3.sql; any exception,
                                  // for example from reading the options, yields an empty string.
                                  if(string.IsNullOrEmpty(filename))
                                              return string.Format("{0}\\{1}",GuiOptions.Instance.DefaultExportLocation,ShortFilename);
                                     else
                        return filename; 
                    }                             
                                           catch(System.Exception)
                                           {return string.Empty;}
            }

            set { filename = value; }
        }

        /// <summary>
        /// Filename without the path
        /// </summary>
        public string ShortFilename
        {
            get 
            {
                try
                {
                    // The generated name keeps its .sql extension, while a set path gives only the
                    // name without directory or extension, so C:\a\b.sql gives b.
                    if(string.IsNullOrEmpty(filename))
                           return string.Format("script{0}.sql",m_count);
                       else
                        return Path.GetFileNameWithoutExtension(filename);
                }
                catch (ArgumentException)
                {
                    // GetFileNameWithoutExtension throws ArgumentException when the path holds
                    // characters the framework rejects.
                    return string.Empty;
                }              
            }
        }

       public string ScriptText
        {
            get { return scriptText; }
            set { scriptText = value; }
        }        

       /// <summary>
       /// Counter read by both name getters; changing it changes the generated names of items that
       /// have no path.
       /// </summary>
       public int NumberOfNewScripts
       {
           get { return m_count; }
           set { m_count = value; }
       }

       public bool IsReadOnly
       {
            get { return m_readOnly; }
            set { m_readOnly = value; }
        }
    }
}
