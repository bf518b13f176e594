namespace VarCom10
{
	/// <summary>
	/// The base of the list states (whatever their object type): a state that shows objects in rows and
	/// creates and deletes them.
	/// </summary>
	public abstract class VBaseListStateImpl : VState
	{
		protected VBaseListStateImpl()
		{
		}

		protected VBaseListStateImpl(VDocumentController controller) : base(controller)
		{
		}

		/// <summary>Whether the row shows one of the state's objects (the blank row of an empty list shows none).</summary>
		public virtual bool IsValid(int pos)
		{
			return true;
		}

		/// <summary>Sorts the rows by a column of the grid (ascending or descending).</summary>
		public virtual void SortByColumn(int col, bool ascending)
		{
		}
	}
}
