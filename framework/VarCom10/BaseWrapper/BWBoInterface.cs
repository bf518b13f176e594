namespace BaseWrapper
{
	/// <summary>
	/// A business object as the document shows it in its status bar (VDocumentController.SetBoInterface).
	/// </summary>
	public interface BWBoInterface
	{
	}
}
