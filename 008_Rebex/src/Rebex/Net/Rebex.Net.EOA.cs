/*
 * Internal enum with sixteen members, numbered 0 to 15 in order.
 */
namespace Rebex.Net
{
	internal enum EOA
	{
		T = 0,
		D,
		A,
		O,
		Z,
		Q,
		J,
		U,
		L,
		I,
		B,
		V,
		N,
		M,
		R,
		C
	}
}
