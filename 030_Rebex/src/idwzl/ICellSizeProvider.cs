/*
 * Supplies one cell's size as a floating-point SizeF, so fractional sizes are kept.
 */
using System.Drawing;

namespace idwzl
{
	internal interface ICellSizeProvider
	{
		SizeF GetCellSize();
	}
}
