using System;

namespace BaseWrapper
{
	/// <summary>Told when a query's result set has that many new items waiting to be popped.</summary>
	public delegate void PutDataHandler(int count);
}
