/*
 * Combinable option bits, one per power of two; None (0) means no option set.
 */
namespace rpolm
{
	[System.Flags]
	internal enum HandlerOptions : int
	{
		None = 0,
		Option1 = 1,
		Option2 = 2,
		Option3 = 4,
		Option4 = 8,
	}
}
