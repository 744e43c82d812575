/*
 * Flags for access direction; ReadWrite (3) is the union Read | Write (1 | 2).
 */
namespace rpolm
{
	[System.Flags]
	internal enum AccessDirection : int
	{
		Read = 1,
		Write = 2,
		ReadWrite = 3,
	}
}
