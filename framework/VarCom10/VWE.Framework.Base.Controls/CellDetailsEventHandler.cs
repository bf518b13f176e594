/*
 * Declares the handler type for a cell details event.
 */
namespace VWE.Framework.Base.Controls
{
	public delegate void CellDetailsEventHandler(object sender, CellDetailsEventArgs e);
}
