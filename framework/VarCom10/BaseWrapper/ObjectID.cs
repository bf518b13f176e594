/*
 * Wraps the text key of a stored object, where an empty text means the object has no oid yet. Null
 * input to the constructors and to Assign gives the empty key, and equality and hashing go by the
 * text alone. The conversions to and from string pass null through as null rather than turning it
 * into an empty key.
 */
using System;

namespace BaseWrapper
{
    /// <summary>
    /// The identity of a stored business object: a text key, empty for an object not yet stored.
    /// </summary>
    [Serializable]
    public class ObjectID : IEquatable<ObjectID>, IDisposable
    {
        private string mValue;

        public ObjectID()
        {
            mValue = "";
        }

        public ObjectID(string value)
        {
            mValue = value ?? "";
        }

        public ObjectID(ObjectID other)
        {
            // A null source gives the empty key, as in Assign.
            mValue = other == null ? "" : other.mValue;
        }

        /// <summary>True while the oid names no stored object.</summary>
        public bool IsEmpty()
        {
            return mValue.Length == 0;
        }

        public bool IsNew()
        {
            return IsEmpty();
        }

        /// <summary>The same as IsEmpty (the spelling some callers use).</summary>
        public bool empty()
        {
            return IsEmpty();
        }

        public void Assign(ObjectID other)
        {
            mValue = other == null ? "" : other.mValue;
        }

        public void op_Assign(ObjectID other)
        {
            Assign(other);
        }

        public string op_Implicit()
        {
            return mValue;
        }

        public void Dispose()
        {
        }

        public override string ToString()
        {
            return mValue;
        }

        public bool Equals(ObjectID other)
        {
            // A null argument is never equal, even to an empty key.
            return !ReferenceEquals(other, null) && other.mValue == mValue;
        }

        public override bool Equals(object obj)
        {
            // A plain string is compared with the key text directly, so oid.Equals("12") is true
            // for the key "12".
            if (obj is string)
                return (string)obj == mValue;
            return Equals(obj as ObjectID);
        }

        public override int GetHashCode()
        {
            // Hashes the text, so two keys with the same text hash alike, which Equals needs for
            // dictionary use.
            return mValue.GetHashCode();
        }

        public static bool operator ==(ObjectID a, ObjectID b)
        {
            // Two nulls are equal; a null and a key, even an empty key, are not.
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            return a.mValue == b.mValue;
        }

        public static bool operator !=(ObjectID a, ObjectID b)
        {
            return !(a == b);
        }

        public static implicit operator string(ObjectID oid)
        {
            // A null oid gives a null string, not "".
            return ReferenceEquals(oid, null) ? null : oid.mValue;
        }

        public static implicit operator ObjectID(string value)
        {
            // A null string gives a null ObjectID, whereas the string constructor would turn null
            // into an empty key.
            return value == null ? null : new ObjectID(value);
        }
    }
}
