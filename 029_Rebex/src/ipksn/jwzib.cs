/*
 * Byte codes from 0 to 120; lyink through jldxs run from 42 to 51, and ywatu and kctxe are 112 and
 * 113.
 */
namespace ipksn
{
	internal enum jwzib : byte
	{
		ovnhm,
		dwzys = 10,
		zcxez = 20,
		isdpa = 22,
		wrrdy = 40,
		lyink = 42,
		eydyw,
		ligdt,
		lcexm,
		bsmsx,
		ybibk,
		qdoau,
		hsbne,
		zvgkf,
		jldxs,
		hrzkj = 70,
		bymiy,
		lxhdp = 80,
		eftrt = 86,
		eavqv = 90,
		bhpuj = 109,
		qtvgh = 110,
		ywatu = 112,
		kctxe,
		ikofs = 115,
		parjn = 116,
		nuxom = 120
	}
}
