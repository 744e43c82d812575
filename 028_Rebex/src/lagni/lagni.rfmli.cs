/*
 * Codes in three blocks, 1 to 23, 101 to 105 and 200 to 201; zero has no name.
 */
namespace lagni
{
	internal enum rfmli
	{
		itapt = 1,
		yebth,
		tvprz,
		tvnuq,
		jlccv,
		afkqh,
		dlxxw,
		alrqr,
		axftl,
		pbiym,
		nybfl,
		qnpbd,
		dxuxf,
		pdqpt,
		znfpe,
		zgjvh,
		ipdhk,
		opcsm,
		ekdzb,
		qooae,
		qpzwm,
		lesns,
		hgexv,
		sdcvv = 101,
		mjedg,
		ajbyy,
		qdtxa,
		nvvpn,
		wopqd = 200,
		qpuoc
	}
}
