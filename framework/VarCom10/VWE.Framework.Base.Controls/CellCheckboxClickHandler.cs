/*
 * Declares the handler type for a cell checkbox click.
 */
namespace VWE.Framework.Base.Controls
{
	public delegate void CellCheckboxClickHandler(object sender, CellCheckboxClickEventArgs e);
}
