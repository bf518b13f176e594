using System.Collections.Generic;
using System.Reflection;
using BaseWrapper;
using VarCom10;

namespace VCostingHelper
{
    /// <summary>
    /// List operations the costing views share.
    /// </summary>
    public static class NewCostingGenericHelper
    {
        /// <summary>
        /// Deletes the objects one by one (through their own Delete, else from the store) while the state shows
        /// the progress; false when one of them could not be deleted.
        /// </summary>
        public static bool DeleteSelectedWithProgressBar<TBo, TState>(List<TBo> bos, TState state) where TBo : StoreRecord where TState : VState
        {
            bool result = true;
            string message = "Deleting...";
            state.InitProgressBar(false);
            try
            {
                for (int i = 0; i < bos.Count; i++)
                {
                    state.ShowProgressBar(i, bos.Count, ref message);
                    try
                    {
                        MethodInfo delete = typeof(TBo).GetMethod("Delete", BindingFlags.Instance | BindingFlags.Public, null, System.Type.EmptyTypes, null);
                        if (delete != null)
                            delete.Invoke(bos[i], null);
                        else
                            ObjectStore.Delete(bos[i]);
                    }
                    catch (TargetInvocationException e)
                    {
                        if (!(e.InnerException is VException))
                            throw;
                        result = false;
                    }
                }
            }
            finally
            {
                state.HideProgressBar();
            }
            return result;
        }
    }
}
