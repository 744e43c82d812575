/*
 * Plain enum with three members, C, L and U, valued 0, 1 and 2.
 */
namespace Rebex.IO.Compression
{
	internal enum SRW
    {
        C,
        L,
        U
    }
}
