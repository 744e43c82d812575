/*
 * Numbers members in three runs: wpimv 1 up to yznrf 23 by implicit steps, dosji 0x65 (101) up to
 * rkbaw 105, and zfeif 0xc8 (200) to fbytb 201. No member is 0.
 */
namespace lwble
{
	internal enum muvwf : int {
		wpimv = 1,
		
		rtdht = 2,
		
		gfymn,
		
		kuwwj,
		
		sxpeb,
		
		dvkee,

		ohzkc,
		
		pkcgt,
		
		lwios,
		
		bdlyc,
		
		qrbzq,
		
		hucpc,
		
		qbsnf,
		
		sgdcv,
		
		zsgqn,
		
		oraol,
		
		vlhzs,
		
		jnfej,
		
		fqfmr,
		
		lmenr,
		
		efrkf,
		
		nnwyd,
		
		yznrf,
		
		dosji = 0x65,

		wglpe,
		
		oojqx,
		
		xrubu,
		
		rkbaw,
		
		zfeif = 0xc8,

		fbytb,
	}
}
