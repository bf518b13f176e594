namespace VarCom10
{
	/// <summary>
	/// Is told when data it listens to (a sub state, a panel) changed.
	/// </summary>
	public interface DataChangedListenerInterface<T>
	{
		void DataChanged(T updateKind);
	}
}
