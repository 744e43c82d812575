/*
 * Bit values for line rendition, though not marked Flags; Top with DoubleHeight gives 17.
 */
namespace idwzl
{
	internal enum LineRendition
	{
		None = 0,

		Top = (1 << 0),
		Bottom = (1 << 1),
		Left = (1 << 2),
		DoubleWidth = (1 << 3),
		DoubleHeight = (1 << 4),

		Invalid = (1 << 5),
	}
}
