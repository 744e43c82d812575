/*
 * Integer codes made of zero, negatives from -1 to -5, and positive codes listed out of order.
 */
using Rebex.Common;

namespace algut;

public enum hvxpf : int
{
	tmejj = 0,
	ebaui = -1,
	yohuj = -2,
	nhgfw = -3,
	ckerc = -4,
	uwszb = -5,
	dzylb = 42,
	poebk = 43,
	yewtn = 44,
	msvmp = 45,
	ahrws = 48,
	gbuht = 112,
	upylx = 46
}
