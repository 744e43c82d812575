/*
 * Byte-sized enumeration of codes: one run from 1 to 23, one from 101 to 105, and then 200 and
 * 201.
 */
namespace sjqkt;

internal enum ghppl : byte
{
	mjvht = 1,
	uwmfq = 2,
	bntpn = 3,
	lyexy = 4,
	saupb = 5,
	ggqqe = 6,
	fpvnq = 7,
	hdkdn = 8,
	kwnpi = 9,
	evnxv = 10,
	vtwmn = 11,
	pfgdo = 12,
	vvljs = 13,
	ktiyh = 14,
	xvtgr = 15,
	amyuy = 16,
	zupkx = 17,
	potua = 18,
	xtcag = 19,
	vffah = 20,
	vvwzm = 21,
	smxho = 22,
	vcbsy = 23,
	zgbts = 101,
	embim = 102,
	gpcwm = 103,
	iqsco = 104,
	jdyer = 105,
	znfkj = 200,
	pvgkx = 201
}
