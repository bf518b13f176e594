using System;
using System.Windows.Forms;
using VarCom10;
using BaseWrapper;
using BasicCostingWrapper;


namespace CostingEditDialogs
{
   /// <summary>
   /// Sort key for a tree entry: the oid first, then the group flag, so a group and an item with the
   /// same oid are two keys.
   /// </summary>
   internal class TDictionaryKey : IComparable
   {
      private string mGroupOid;
      private bool mIsGroupOpen;

      public TDictionaryKey(string groupOid, bool isGroupOpen)
      {
         this.mGroupOid = groupOid;
         this.mIsGroupOpen = isGroupOpen;
      }

      public virtual int CompareTo(object obj)
      {
         TDictionaryKey other = obj as TDictionaryKey;
         if (other != null && this.mGroupOid != null)
         {
            return this.mGroupOid != other.mGroupOid ? string.CompareOrdinal(this.mGroupOid, other.mGroupOid) : this.mIsGroupOpen.CompareTo(other.mIsGroupOpen);
         }
         // A null oid or another type always counts as smaller, so the order is not symmetric for
         // such keys.
         return -1;
      }

      public string GroupOid
      {
         get
         {
            return this.mGroupOid;
         }
      }

      public bool IsGroupOpen
      {
         get
         {
            return this.mIsGroupOpen;
         }
      }
   }
}
