namespace VarCom10
{
	/// <summary>
	/// A list state whose New creates the object in the list and opens it in the detail state.
	/// </summary>
	public class VNewListState<T, D> : VListState<T, D>
	{
		public VNewListState()
		{
		}

		public VNewListState(VDocumentController controller) : base(controller)
		{
		}

		public VNewListState(VStateGrid grid, VDocumentController controller) : base(grid, controller)
		{
		}
	}
}
