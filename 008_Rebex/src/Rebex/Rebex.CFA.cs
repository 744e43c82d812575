/*
 * Internal enum with twenty members, numbered 1 to 20 in order.
 */
namespace Rebex
{
	internal enum CFA
	{
		T = 1,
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
		C,
		YG,
		GG,
		FG,
		TG
	}
}
