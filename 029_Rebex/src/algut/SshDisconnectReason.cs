/*
 * Integer disconnect reason codes; values skip 5, 12 and 13, so casting any of those numbers gives
 * an unnamed value.
 */
using Rebex.Common;

namespace algut;

internal enum SshDisconnectReason : int
{
	ofrkc = 1,
	rioxb = 2,
	fsbcd = 3,
	fkoll = 4,
	njrsl = 6,
	vlxjo = 7,
	vibck = 8,
	jlvbv = 9,
	fwfvr = 10,
	hllqw = 11,
	qowma = 14,
	hdenp = 15,
	lszmc = 16
}
