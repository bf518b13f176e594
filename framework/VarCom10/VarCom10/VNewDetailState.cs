namespace VarCom10
{
	/// <summary>
	/// The detail state that goes with a VNewListState.
	/// </summary>
	public class VNewDetailState<T, D> : VDetailState<T, D>
	{
		public VNewDetailState()
		{
		}

		public VNewDetailState(VDocumentController controller, DataSource<T, D> dataSource) : base(controller, dataSource)
		{
		}
	}
}
