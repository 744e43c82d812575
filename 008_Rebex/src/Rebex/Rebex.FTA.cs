/*
 * Internal enum with twenty-seven members, numbered 1 to 27 in order.
 */
namespace Rebex
{
	internal enum FTA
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
		TG,
		DG,
		AG,
		OG,
		ZG,
		PG,
		EG,
		XG
	}
}
