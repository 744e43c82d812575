// Written from its callers (LocalItem's checksums of empty input, HashValue's empty hash).
namespace Rebex
{
	/// <summary>
	/// Shared empty arrays, so callers need not allocate one each time.
	/// </summary>
	internal static class EmptyArrays
	{
		public static readonly byte[] Bytes = new byte[0];
	}
}
