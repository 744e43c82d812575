/*
 * Byte codes grouped in tens, with a contiguous run from 40 to 51 and a final value of 113; lsdga
 * is 0.
 */
namespace ipksn
{
	internal enum gvtjs : byte
	{
		lsdga,
		upfla = 10,
		ieazy = 20,
		aurlx,
		qbakw,
		kwqkf = 30,
		jyfhh = 40,
		oeloh,
		zmxqq,
		efuau,
		bfkab,
		jmkih,
		ptzes,
		hcsus,
		thleo,
		nnwoe,
		zemzb,
		elnta,
		vchmp = 60,
		qlchs = 70,
		syjyj,
		tsnrt = 80,
		hbdwp = 90,
		jjpmx = 100,
		xqkdn = 113
	}
}
