/*
 * Int-backed disconnect reason codes from 1 to 16; no member has 5, 12 or 13.
 */
namespace sjqkt;

internal enum SshDisconnectReason : int
{
	bwxlw = 1,
	nqgbm = 2,
	solcy = 3,
	rpzlk = 4,
	wokkz = 6,
	qxkcx = 7,
	hclgt = 8,
	brdzr = 9,
	jwuoc = 10,
	jxvqp = 11,
	cpwzi = 14,
	ujeva = 15,
	pipyg = 16
}
