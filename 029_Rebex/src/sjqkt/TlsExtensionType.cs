/*
 * Int-backed extension type codes, declared out of numeric order, ranging from 0 up to 65281.
 */
namespace sjqkt;

internal enum TlsExtensionType : int
{
	nopmk = 10,
	usrcp = 11,
	ecjjy = 13,
	lkhcy = 65281,
	otixx = 16,
	buczr = 23,
	bnhed = 0,
	fjlxc = 5,
	vpglm = 43
}
