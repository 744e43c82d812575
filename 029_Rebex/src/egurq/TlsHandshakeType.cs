/*
 * A byte-backed enum; members without a value continue from the one before, so ceidv is 0x70.
 */
namespace egurq
{
	internal enum TlsHandshakeType : byte
	{
		qjypa = 0,
		omfai,
		ividi,
		ikbmo = 4,
		iwmsp,
		jlxno = 8,
		rqtlb = 0xB,
		fiyqh = 0xD,
		jmbpe = 0xF,
		fkvos = 0x14,
		bwgho = 0x18,
		wymhw = 0xFE,
		rfmsd = 0x6F,
		ceidv,
		oaxne,
		fldsh,
		omcrp,
		ydbhu,
		xobtg,
		wncyx
	}
}
