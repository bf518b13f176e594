using System.Collections.Generic;
using VarCom10;
using VWE.Framework.Base.Data;

namespace MAStates
{
    /// <summary>
    /// A DBListState whose objects come from the server as a list (DataFromServer): SetmBos turns that list into
    /// the grid's binding list, filling each object's display fields (FillFields, with mBo set to the object).
    /// </summary>
    public class MADBListState<T, D> : DBListState<T, D> where T : class
    {
        /// <summary>The objects as the last query returned them.</summary>
        protected List<T> DataFromServer;
        /// <summary>The object whose display fields FillFields fills.</summary>
        protected T mBo;

        public MADBListState()
        {
        }

        public MADBListState(VDocumentController controller) : base(controller)
        {
        }

        /// <summary>Builds the binding list from DataFromServer, filling each object's display fields.</summary>
        public SortableBindingList<T> SetmBos()
        {
            SortableBindingList<T> result = new SortableBindingList<T>();
            if (DataFromServer == null)
                return result;
            foreach (T bo in DataFromServer)
            {
                mBo = bo;
                FillFields();
                result.Add(bo);
            }
            mBo = null;
            return result;
        }

        /// <summary>Fills the display fields of mBo.</summary>
        public virtual void FillFields()
        {
        }

        /// <summary>Whether the list holds any object.</summary>
        public bool HasBos()
        {
            return mBos != null && mBos.Count > 0;
        }
    }
}
