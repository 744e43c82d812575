/*
 * Lists 16-bit signature scheme codes, where each member's value is the code itself and nhngb is
 * zero.
 */
namespace qkgxu;

internal enum TlsSignatureScheme : ushort
{
	nhngb = 0,
	jzmku = 1025,
	jalel = 1281,
	voogs = 1537,
	fhkzb = 1027,
	ynyhx = 1283,
	mxayk = 1539,
	zkvlm = 2055,
	knlyd = 2056,
	esatr = 2308,
	oeovm = 2309,
	lbdnx = 2310,
	idsrc = 513,
	zjylj = 515,
	mhsfi = 514,
}
