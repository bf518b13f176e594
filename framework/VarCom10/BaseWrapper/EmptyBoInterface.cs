namespace BaseWrapper
{
	/// <summary>
	/// Stands for "no business object selected".
	/// </summary>
	public class EmptyBoInterface : BWBoInterface
	{
	}
}
