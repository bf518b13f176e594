using System;

namespace BaseWrapper
{
    /// <summary>
    /// Base of every business object kept in the <see cref="ObjectStore"/>. All its instance fields (of any
    /// visibility, inherited ones included) are stored, except those marked [NonSerialized] and those of a type the
    /// store can't write (see <see cref="ObjectStore"/>).
    /// </summary>
    public abstract class StoreRecord
    {
        /// <summary>The store's key of the record, empty while it is new.</summary>
        protected string mOid = "";

        public string GetStoreOid()
        {
            return mOid;
        }

        public bool IsStored()
        {
            return mOid.Length != 0;
        }

        internal void SetStoreOid(string oid)
        {
            mOid = oid ?? "";
        }
    }

    /// <summary>
    /// A value type of the framework (VDate, VFixed, ...) that the store writes as one text.
    /// The type needs a parameterless constructor.
    /// </summary>
    public interface IStoreValue
    {
        string ToStoreText();

        void FromStoreText(string text);
    }
}
