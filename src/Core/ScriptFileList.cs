using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Propagate.UI;

namespace SelsaRen.Propagate.Core
{
    /// <summary>
    /// Script File Lists
    /// </summary>
    public class ScriptFileList : IEnumerable<ScriptFileListItem>
    {
        /// <summary>
        /// Replaced wholesale by the Scripts setter and by NewList, so a caller holding the old
        /// BindingList stops seeing changes made through this object.
        /// </summary>
        private BindingList<ScriptFileListItem> items =
            new BindingList<ScriptFileListItem>();
        private string m_filename = string.Empty;

        /// <summary>
        /// Scripts in the list
        /// </summary>
        public BindingList<ScriptFileListItem> Scripts
        {
            get { return items; }
            set { items = value; }
        }

        /// <summary>
        /// Load the list of script files
        /// </summary>
        public void Load(ScriptFileList list)
        {
            // Items are added as the same instances, with no duplicate check, unlike Add. Nothing
            // is cleared first, so the entries are appended.
            foreach (ScriptFileListItem item in list)
                Scripts.Add(item);
        }

        /// <summary>
        /// Load the list of script files
        /// </summary>
        public void Load(string filename)
        {
            ScriptFileListItem item = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // The current entries are cleared before the file is read, so a file that fails to
            // load leaves the list empty rather than unchanged.
            items.Clear();

            try
            {
                doc.Load(filename);
                // FileName is set as soon as the XML parses, even if the root check below rejects
                // the file.
                m_filename = filename;
                // The root element is taken after any XML declaration or comment.
                XmlElement root = doc.DocumentElement;
                if (string.Compare(root.Name, "ScriptFileList", true) != 0)
                    return;

                // GetElementsByTagName searches all descendants, so ScriptFile elements nested at
                // any depth are read.
                foreach (XmlElement elem in root.GetElementsByTagName("ScriptFile"))
                {
                    // A missing attribute gives null here, and the Value read below then throws.
                    // The error ends the whole load, so any entries after it are skipped.
                    XmlNode chk = elem.Attributes.GetNamedItem("checked");
                    XmlNode fn = elem.Attributes.GetNamedItem("filename");

                    item = new ScriptFileListItem();
                    item.Checked = string.Compare(chk.Value, "1", true) == 0;
                    item.Filename = fn.Value;
                    // Every script file is read from disk in the encoding named by the options. A
                    // single missing or unreadable script stops the load after the entries already
                    // added.
                    item.ScriptText = File.ReadAllText(item.Filename, Encoding.GetEncoding(GuiOptions.Instance.PropagateEncoding));
                    items.Add(item);
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as a warning and not rethrown, so callers can't tell a
                // failed load from an empty list.
                MetroMessage.Message(null, ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes the given items, not this list's own, while still taking the filename as this
        /// list's FileName.
        /// </summary>
        public void SaveAll(string filename, BindingList<ScriptFileListItem> items)
        { 
            m_filename = filename;
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("<ScriptFileList>\r\n");

            foreach (ScriptFileListItem scriptItem in items)
            {
                // The filename is XML-encoded so that quotes and ampersands in paths survive the
                // round trip through Load. Checked is stored as "1" or "0".
                sb.AppendFormat("<ScriptFile checked=\"{0}\" filename=\"{1}\"/>\r\n",
                    scriptItem.Checked ? "1" : "0", StrUtils.XmlEncode(scriptItem.Filename));
            }
            sb.AppendFormat("</ScriptFileList>\r\n");

            // StreamWriter uses UTF-8 by default, and the header written above declares no
            // encoding.
            using (StreamWriter writer = new StreamWriter(filename))
            {
                writer.Write(sb.ToString());
            }
        }

        /// <summary>
        /// Determine whether the script list is exists or not
        /// </summary>
        /// <param name="filename">The filename to check</param>
        public bool IsScriptListExists(string filename)
        {
            foreach (ScriptFileListItem item in items)
            {
                // Matching ignores case, which fits Windows paths. An item with an empty filename
                // is compared by its generated default path.
                if (string.Compare(item.Filename, filename, true) == 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Add the specified item to the list
        /// </summary>
        /// <param name="item">The item to add</param>
        public void Add(ScriptFileListItem item)
        {
            // Duplicates by filename are silently ignored.
            if (IsScriptListExists(item.Filename))
                return;

            items.Add(item);
        }

        internal void ClearItems()
        {
            items.Clear();
        }            

        /// <summary>
        /// Merges a saved list into the current one without clearing it or changing FileName. Any
        /// error stops the merge part way and is shown as a warning.
        /// </summary>
        public void AddToExistingList(string filename)
        {
            ScriptFileListItem item = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            try
            {
                doc.Load(filename);
                XmlElement root = doc.DocumentElement;
                if (string.Compare(root.Name, "ScriptFileList", true) != 0)
                    return;

                foreach (XmlElement elem in root.GetElementsByTagName("ScriptFile"))
                {
                    XmlNode chk = elem.Attributes.GetNamedItem("checked");
                    XmlNode fn = elem.Attributes.GetNamedItem("filename");

                    item = new ScriptFileListItem();
                    item.Checked = string.Compare(chk.Value, "1", true) == 0;
                    item.Filename = fn.Value;
                    item.ScriptText = File.ReadAllText(item.Filename, Encoding.GetEncoding(GuiOptions.Instance.PropagateEncoding));

                    // Entries whose filename is already present, ignoring case, keep their
                    // existing item, so its text and checked state are left alone.
                    if (!Contains(item))
                        items.Add(item);  
                }
            }
            catch (Exception ex)
            {
                MetroMessage.Message(null, ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
            
        public void NewList()
        {
            // Swaps in a new collection rather than clearing the old one. Anything bound to the
            // old Scripts list keeps showing the old entries.
            items = new BindingList<ScriptFileListItem>();
        }

        /// <summary>
        /// File name that currently loaded
        /// </summary>
        public string FileName
        {
            get { return  m_filename; }
            set { m_filename = value; }
        }

        /// <summary>
        /// Number of items in the list
        /// </summary>
        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Determine whether the list is read-only
        /// </summary>
        public bool IsReadOnly
        {
            get { return  false; }
        }

        /// <summary>
        /// Clear all items
        /// </summary>
        public void Clear()
        {
            items.Clear();
        }

        /// <summary>
        /// Determine whether the list contains specific item or not by filename
        /// </summary>
        /// <param name="item">Item to search</param>
        public bool Contains(ScriptFileListItem item)
        {
            return IsScriptListExists(item.Filename);
        }

        public void CopyTo(ScriptFileListItem[] array, int arrayIndex)
        {}

        /// <summary>
        /// Remove the specified item
        /// </summary>
        /// <param name="item">Item to remove</param>
        public bool Remove(ScriptFileListItem item)
        {
            return items.Remove(item);
        }

        /// <summary>
        /// Get the enumerator
        /// </summary>
        public IEnumerator<ScriptFileListItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        /// <summary>
        /// Get non generic enumerator
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }

        /// <summary>
        /// When the name has no extension, the list is saved under a generated name and FileName
        /// becomes that path, not the name passed in.
        /// </summary>
        public void Save(string filename)
        {
                 m_filename = filename;
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("<ScriptFileList>\r\n");

            foreach (ScriptFileListItem item in items)
            {
                sb.AppendFormat("<ScriptFile checked=\"{0}\" filename=\"{1}\"/>\r\n",
                                item.Checked ? "1" : "0", StrUtils.XmlEncode(item.Filename));
            }
            sb.AppendFormat("</ScriptFileList>\r\n");


            string extension = Path.GetExtension(filename);

            if (string.IsNullOrEmpty(extension))
            {
                 string  fname = GuiOptions.Instance.ScriptListTemplate;

                                 try
                                                 {
                                                                 // For example, a template of "list_%date%_%time%"
                                                                 // saved at 2:05:09 PM becomes
                                                                 // "list_20240102_14-05-09" (a 24-hour clock).
                                                                 fname = fname.Replace("%date%",DateTime.Today.ToString("yyyyMMdd"));
                                                                 fname = fname.Replace("%time%",DateTime.Now.ToString("HH-mm-ss"));
                                                 }
                                catch {}
                            // The result is DefaultExportLocation joined with a backslash and the
                            // ".axslf" extension. Any folder part of the name passed in is
                            // dropped.
                            m_filename = string.Format("{0}\\{1}.axslf",
                    GuiOptions.Instance.DefaultExportLocation, fname);}
            else
                m_filename = filename;
            using (StreamWriter writer = new StreamWriter(m_filename))
            {
                writer.Write(sb.ToString());
            }
        }
   }
}
