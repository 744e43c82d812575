/*
 * Uint-backed enum with five members numbered 1 to 5.
 */
namespace Rebex.Net
{
	internal enum ZAA : uint
	{
		T = 1u,
		D = 2u,
		A = 3u,
		O = 4u,
		Z = 5u
	}
}
