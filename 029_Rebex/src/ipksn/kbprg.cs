/*
 * Forty sequential int values, from mdfif at 0 through slavf at 39; inserting a member shifts the
 * value of every member after it.
 */
namespace ipksn
{
	internal enum kbprg
	{
		mdfif,
		evuie,
		yuech,
		avalq,
		ytsnw,
		olvsx,
		pxoeq,
		whtzu,
		hlykc,
		tdayc,
		lujjf,
		xkuxm,
		oottt,
		mrqlj,
		kgvbg,
		ujetq,
		zjmvm,
		ptvfz,
		ewvxr,
		dbqle,
		jtmqr,
		ganzi,
		ejspd,
		obfdt,
		ljkxv,
		arpas,
		fudhc,
		bvfjp,
		drpil,
		pmktm,
		nwxwc,
		whxbz,
		gmixh,
		fkxzi,
		yjtvs,
		ucrpf,
		incmd,
		ldonp,
		ueyox,
		slavf
	}
}
