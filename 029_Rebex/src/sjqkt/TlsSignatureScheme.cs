/*
 * Unsigned 16-bit signature scheme codes; epojq is 0, so a default-initialized value equals epojq.
 */
namespace sjqkt;

internal enum TlsSignatureScheme : ushort
{
	epojq = 0,
	yiheg = 1025,
	zucfv = 1281,
	wnkrm = 1537,
	wydtw = 1027,
	lnhkp = 1283,
	tmymk = 1539,
	ieegi = 2055,
	vjuey = 2056,
	grson = 2308,
	gxdhr = 2309,
	fqarp = 2310,
	rzbfi = 513,
	hnlda = 515,
	hcfdf = 514
}
