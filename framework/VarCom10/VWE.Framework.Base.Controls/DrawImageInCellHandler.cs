/*
 * Handlers receive a cell's column and row and may set CellImage and DrawOffset.
 */
namespace VWE.Framework.Base.Controls
{
	public delegate void DrawImageInCellHandler(object sender, DrawImageInCellEventArgs e);
}
