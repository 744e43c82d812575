/*
 * Window sizes given as bit counts: 15 bits means 32768 bytes, and 16 bits means 65536.
 */
namespace Rebex.IO.Compression
{
	#region DeflateMisc

	internal static class DeflateMisc
	{
		internal const int DefaultLZ77WindowSizeBits = 15;
		internal const int DefaultLZ77Window64SizeBits = 16;
	}

	#endregion
}
