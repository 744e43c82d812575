/*
 * Uses each 4-bit pattern from 1 to 15 once, written in binary; none is 0, so default(uheha)
 * matches no member.
 */
namespace lwble;

internal enum uheha {
	boveb = 0b0001,
	wpidv = 0b0010,
	mxivl = 0b0011,
	cbkky = 0b0100,
	zowad = 0b0101,
	iwnfi = 0b0110,
	eiriz = 0b0111,
	lgbqh = 0b1000,
	lgrjv = 0b1001,
	preby = 0b1010,
	atogo = 0b1011,
	dwdlk = 0b1100,
	tfzus = 0b1101,
	jskxq = 0b1110,
	gkvbl = 0b1111
}
