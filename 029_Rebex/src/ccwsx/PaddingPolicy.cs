/*
 * Padding choice; None is zero, so unset fields mean None.
 */
namespace ccwsx
{
	internal enum PaddingPolicy : int { None = 0, Random = 1 }
}
