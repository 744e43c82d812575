/*
 * Byte-sized alert description codes with gaps between them. The default of an uninitialized field
 * is 0, which is the named member oxgev.
 */
using Rebex.Common;

namespace algut;

internal enum TlsAlertDescription : byte
{
	oxgev = 0,
	gbygb = 10,
	livjp = 20,
	ezsaf = 21,
	odlkc = 22,
	bzmut = 30,
	hfzdf = 40,
	kmnry = 41,
	iebfw = 42,
	bcvpu = 43,
	pcxhc = 44,
	noowg = 45,
	iuhxz = 46,
	gewxj = 47,
	rdsam = 48,
	auzxw = 49,
	gwwdn = 50,
	tdkjx = 51,
	dvsbs = 60,
	dvjym = 70,
	htnfe = 71,
	nazqf = 80,
	mmrei = 90,
	gdtkb = 100,
	nddjc = 112
}
