/*
 * Seek origins measured from the start, the current position, or the end.
 */
namespace Rebex.IO
{
	internal enum FileSeekOrigin
	{
		Begin = 0,
		Current = 1,
		End = 2,
	}
}
