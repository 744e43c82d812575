/*
 * Padding choice, with None as the zero default.
 */
namespace fenronix
{
	internal enum PaddingMode
	{
		None = 0,
		Standard = 1,
		Extended = 2
	}
}
