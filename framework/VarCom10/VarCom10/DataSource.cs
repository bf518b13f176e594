namespace VarCom10
{
	/// <summary>
	/// What a detail state reads its object from: usually the list state, whose selected object it shows.
	/// </summary>
	public interface DataSource<T, D>
	{
		/// <summary>The selected business object, or null.</summary>
		T GetSelected();

		/// <summary>The extra data that goes with the selected object.</summary>
		D GetSelectedData();

		/// <summary>Replaces the selected business object.</summary>
		void SetSelectedBo(T value);
	}
}
