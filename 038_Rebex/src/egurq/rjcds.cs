/*
 * Internal enum numbered 0 to 2, with gmdkb as the default value.
 */
namespace egurq;

internal enum rjcds
{
	gmdkb = 0,
	bafls = 1,
	yhefr = 2
}
