/*
 * Origin for IDataStream.Seek: the offset counts from Begin, from the Current position, or from
 * End.
 */
namespace rpolm
{
	internal enum StreamOrigin : int
	{
		Begin = 0,
		Current = 1,
		End = 2,
	}
}
