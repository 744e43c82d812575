/*
 * Flags enum of single bits plus masks that combine them.
 */
namespace tvxml
{
	using System;

	[Flags]
	internal enum jakeu
	{
		tpeem = 1,
		
		fqckj = 2,
		
		vsjqg = 4,
		
		fxxkg = 8,
		
		auecl = 16,

		wyowp = 32,

		vydop = 64,

		lhicm = 128,

		gqule = 256,

		bldll = 512,

		kdtuk = 1024,

		dqqek = 32768,

		/// <summary>
		/// jvjik is 1|32 = 33, mmjuv 1|64 = 65, and hqntm 1|32|64 = 97.
		/// </summary>
		jvjik = tpeem | wyowp,
		mmjuv = tpeem | vydop,
		hqntm = tpeem | wyowp | vydop,

		/// <summary>
		/// bhvnx is 1|64|128 = 193; aktre is 4|8|16|1024 = 1052.
		/// </summary>
		bhvnx = tpeem | vydop | lhicm,
		aktre = vsjqg | fxxkg | auecl | kdtuk,
	}
}
