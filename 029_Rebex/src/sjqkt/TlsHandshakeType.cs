/*
 * Byte-backed handshake type codes: scattered low values, a contiguous block from 111 through 118,
 * and 254.
 */
namespace sjqkt;

internal enum TlsHandshakeType : byte
{
	jwfzi = 0,
	lszpi = 1,
	dgbpa = 2,
	ugirf = 4,
	nrjlw = 5,
	uifkf = 8,
	mphlx = 11,
	eqwgd = 13,
	vguce = 15,
	pwmbs = 20,
	hwszm = 24,
	jjpmq = 254,
	tluuk = 111,
	idbgl = 112,
	esuns = 113,
	dgbrl = 114,
	nqzgt = 115,
	sviks = 116,
	wjilw = 117,
	ksqlg = 118
}
