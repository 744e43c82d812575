/*
 * Uint values 0 through 14 in order, where aqskk and fkwdo both equal 9.
 */
namespace grcdc
{
	internal enum livtw : uint
	{
		jagav = 0u,
		fqksj = 1u,
		jjijm = 2u,
		vneqs = 3u,
		cygbc = 4u,
		yuggv = 5u,
		eqmeq = 6u,
		kaubu = 7u,
		ubjzd = 8u,
		aqskk = 9u,
		fkwdo = 9u,
		uvnwa = 10u,
		zupvt = 0xBu,
		hkycj = 0xCu,
		lljaj = 0xDu,
		lapla = 0xEu
	}
}
