/*
 * Keeps an ordered collection of script lists. Lookups by name compare FileName with
 * case-sensitive Equals, while Add checks object equality, which for ScriptFileList, with no
 * Equals override, means the same instance. AddList adds with no check, so the set can hold
 * duplicates.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelsaRen.Propagate.Core
{
    public class ScriptFileListSet : IEnumerable<ScriptFileList>
    {
        private List<ScriptFileList> m_scriptSet = new List<ScriptFileList>();

        public void AddList(ScriptFileList scList)
        {
            m_scriptSet.Add(scList);
        }

        public void RemoveList(ScriptFileList scList)
        {
            // The name check only gates the call; List.Remove then removes the given instance, so
            // a different list with the same FileName stays in the set.
            if(m_scriptSet.Find(delegate(ScriptFileList m) { return m.FileName.Equals(scList.FileName); }) != null)
            m_scriptSet.Remove(scList);
        }

        public List<ScriptFileList> ScriptListSet
        {
            get { return m_scriptSet; }
            set { m_scriptSet = value; }
        }

        public int Count
        {
            get { return m_scriptSet.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool IsListInSet(string filename)
        {
            if (m_scriptSet.Find(delegate(ScriptFileList m) { return m.FileName.Equals(filename); }) == null)
                return false;

            return true;
        }

        public void Add(ScriptFileList item)
        {
            // Through this method the same instance is added at most once; a different object with
            // the same FileName is still added.
            if (m_scriptSet.Find(delegate(ScriptFileList m) { return m.Equals(item); }) == null)
                m_scriptSet.Add(item);
        }

        public void Clear()
        {
            m_scriptSet.Clear();
        }

        public bool Contains(ScriptFileList item)
        {
            // True when any list has the same FileName, even if it is a different object.
            if (m_scriptSet.Find(delegate(ScriptFileList m) { return m.FileName.Equals(item.FileName); }) == null)
                return false;

            return true;
        }

        public void CopyTo(ScriptFileList[] array, int arrayIndex)
        { }

        public bool Remove(ScriptFileList item)
        {
            return m_scriptSet.Remove(item);
        }

        public IEnumerator<ScriptFileList> GetEnumerator()
        {
            return m_scriptSet.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_scriptSet.GetEnumerator();
        } 
    }

}
