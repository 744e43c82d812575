/*
 * Forty members without explicit values, numbered 0 (govev) to 39 (qorci); inserting one shifts
 * every later value.
 */
namespace egurq
{
	internal enum bxmks
	{
		govev,
		upqgp,
		eqvxh,
		bgosw,
		svewp,
		ziovh,
		sihbc,
		nfxcc,
		ulkhx,
		dfxev,
		tklsw,
		qggdc,
		ohind,
		dfwvs,
		pthbo,
		xbwxi,
		mjipu,
		cmcit,
		qcgdq,
		luohi,
		vrfbu,
		sopua,
		dhqrw,
		aeeer,
		dludd,
		qxqnj,
		wcubn,
		naffc,
		vcoss,
		bovcs,
		kbtit,
		mnsth,
		ynukm,
		ypvmt,
		pgrlj,
		yhljt,
		pjusz,
		qbptd,
		esknv,
		qorci
	}
}
