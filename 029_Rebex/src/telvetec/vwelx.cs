/*
 * Int-backed enumeration running without gaps from minus one up to fifteen.
 */
namespace telvetec;

enum vwelx : int
{
	rwtcz = -1,
	ayukq = 0,
	psbed = 1,
	pyadl = 2,
	eethd = 3,
	gzuot = 4,
	bbnbh = 5,
	esaej = 6,
	yfcqn = 7,
	avywq = 8,
	hvyie = 9,
	zrsdk = 10,
	flrbv = 11,
	rhtow = 12,
	kxkqu = 13,
	dpeug = 14,
	tyzku = 15,
}
