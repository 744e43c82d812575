/*
 * Byte-backed enum. Its values run from 1 to 23, then from 101 to 105, then 200 and 201.
 */
namespace Rebex.Net
{
	internal enum PAA : byte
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
		ZG = 0x65,
		PG,
		EG,
		XG,
		HG,
		QG = 0xC8,
		JG
	}
}
