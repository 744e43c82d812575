// Written from its caller (018's MessageFramer).
namespace Rebex
{
	internal static class ArrayUtil
	{
		public static BufferSlice<T> Segment<T>(T[] array, int offset, int count)
		{
			return new BufferSlice<T>(array, offset, count);
		}
	}
}
