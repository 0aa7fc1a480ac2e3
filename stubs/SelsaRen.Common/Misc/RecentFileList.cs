// Stands in for the maker's recent-files list (SelsaRen.Common.Misc.RecentFileList and RecentFile),
// kept in the options file through XmlSerializer.
using System.Collections;
using System.Collections.Generic;

namespace SelsaRen.Common.Misc
{
    /// <summary>
    /// One recently used file.
    /// </summary>
    public class RecentFile
    {
        public string FilePath { get; set; }
    }

    /// <summary>
    /// Recently used files, newest first, each path once.
    /// </summary>
    public class RecentFileList : IEnumerable<RecentFile>
    {
        private readonly List<RecentFile> m_files = new List<RecentFile>();

        public int Count
        {
            get { return m_files.Count; }
        }

        public RecentFile this[int index]
        {
            get { return m_files[index]; }
        }

        /// <summary>
        /// Puts the path first, moving it there if it is already in the list.
        /// </summary>
        public void Add(string path)
        {
            Remove(path);
            m_files.Insert(0, new RecentFile { FilePath = path });
        }

        /// <summary>
        /// Appends an entry as read from the options file (used by XmlSerializer).
        /// </summary>
        public void Add(RecentFile file)
        {
            m_files.Add(file);
        }

        public void Remove(string path)
        {
            m_files.RemoveAll(f => f.FilePath == path);
        }

        /// <summary>
        /// A copy of the entries, pinned ones first; nothing pins an entry here, so it is the list order.
        /// </summary>
        public RecentFile[] GetArraySortedByPin()
        {
            return m_files.ToArray();
        }

        public IEnumerator<RecentFile> GetEnumerator()
        {
            return m_files.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
