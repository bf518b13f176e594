using System;
using System.Collections.Generic;
using VarCom10;

namespace CostingStringLists
{
    /// <summary>
    /// A list of texts with the business object behind each text and its oid; a combo's index maps back to the
    /// object through <see cref="GetObject"/>.
    /// </summary>
    public class CostingObjectStringList<T> : TTntStringList where T : class
    {
        private List<string> mOids = new List<string>();
        private Func<T, string> mKey;

        /// <param name="key">what makes two copies of an object the same (its oid or code)</param>
        protected CostingObjectStringList(Func<T, string> key)
        {
            mKey = key;
        }

        protected void AddItem(string text, T item, string oid)
        {
            AddObject(text, item);
            mOids.Add(oid);
        }

        /// <summary>The object at the index; an index outside the list gives null.</summary>
        public T GetObject(ref int index)
        {
            if (index < 0 || index >= Count)
                return null;
            return (T)Objects[index];
        }

        /// <summary>The index of the object (the same one or a copy of it), -1 if it is not listed.</summary>
        public int GetIndex(T item)
        {
            if (item == null)
                return -1;
            int index = Objects.IndexOf(item);
            if (index >= 0)
                return index;
            for (int i = 0; i < Count; i++)
                if (Objects[i] != null && mKey((T)Objects[i]) == mKey(item))
                    return i;
            return -1;
        }

        /// <summary>The index of the text, -1 if it is not listed.</summary>
        public int GetIndex(string text)
        {
            return IndexOf(text);
        }

        /// <summary>The object of that oid, null if it is not listed.</summary>
        public T GetObjectByOid(string oid)
        {
            int index = mOids.IndexOf(oid);
            return index < 0 ? null : (T)Objects[index];
        }
    }
}
