using System;

namespace VPersonalAccComponents
{
	/// <summary>
	/// The detail state that holds a list state inside its page: the object whose list the inner state shows.
	/// </summary>
	public interface VListStateInDetailStateParentInterface<P>
	{
		P GetBo();
	}
}
