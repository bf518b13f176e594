using System.Collections.Generic;
using VarCom10;

namespace CostingStringLists
{
    /// <summary>
    /// A translatable list of the texts of an enum's values, in a fixed order; a combo's index maps back to
    /// the value through <see cref="GetEnum"/>.
    /// </summary>
    public class CostingEnumStringList<T> : VStringList where T : struct
    {
        protected void AddEnum(string text, T value)
        {
            AddObject(text, value);
        }

        public T GetEnum(int index)
        {
            return (T)Objects[index];
        }

        /// <summary>The value of the text.</summary>
        public T GetEnum(string text)
        {
            return GetEnum(IndexOf(text));
        }

        /// <summary>The index of the value, -1 if it is not listed.</summary>
        public int GetIndex(T value)
        {
            return Objects.IndexOf(value);
        }

        /// <summary>The index of the text, -1 if it is not listed.</summary>
        public int GetIndex(string text)
        {
            return IndexOf(text);
        }

        public string GetString(T value)
        {
            int index = GetIndex(value);
            return index < 0 ? "" : Strings[index];
        }
    }
}
