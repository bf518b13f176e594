using System;

namespace BaseWrapper
{
	/// <summary>
	/// A business object known by its oid.
	/// </summary>
	public interface BWObjectStruct
	{
		string ObjectID { get; }
	}
}
