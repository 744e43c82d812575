/*
 * Values in three numbered runs: mmkqy through axtar count up from 1 to 23.
 */
namespace grcdc
{
	internal enum jsahf
	{
		mmkqy = 0x1,
		pgrre,
		ekqsi,
		tmfpn,
		odzxi,
		dhrqe,
		hjijo,
		yhhlz,
		zopkl,
		kjlns,
		eaheg,
		sihpp,
		jzlrp,
		ecccz,
		rjegs,
		wmfza,
		kjwml,
		putyo,
		rabur,
		fppjg,
		njqvo,
		jobyz,
		axtar,
		/// <summary>
		/// The second run restarts at 0x65, so yfosk through eykpj are 101 to 105.
		/// </summary>
		yfosk = 0x65,
		mrpox,
		kvydd,
		oxsfn,
		eykpj,
		/// <summary>
		/// The third run is ettkd at 0xC8, which is 200, and otqru at 201.
		/// </summary>
		ettkd = 0xC8,
		otqru
	}
}
