/*
 * Plain enum with three members, C, L and U, valued 0, 1 and 2.
 */
namespace Rebex.IO.Compression.Streams
{
	internal enum WRW
    {
        C,
        L,
        U
    }
}
