using System;

namespace BaseWrapper
{
	/// <summary>Told when a print or export job has finished, with the number of rows it wrote.</summary>
	public delegate void FinishHandler(int totalcount);
}
