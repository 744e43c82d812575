/*
 * Int-backed enum of 40 consecutive values, execo at 0 through daqjd at 39, with no gaps, so a
 * default-initialized kewog is execo.
 */
namespace sjqkt;

internal enum kewog : int
{
	execo = 0,
	khxrk = 1,
	zxqxz = 2,
	voujr = 3,
	lyvec = 4,
	qteoc = 5,
	lkktv = 6,
	bahwt = 7,
	muecl = 8,
	yrtgl = 9,
	ziffr = 10,
	jfsvd = 11,
	qhmmi = 12,
	sqkpk = 13,
	lhlav = 14,
	zmjre = 15,
	kobga = 16,
	eexwh = 17,
	enboo = 18,
	pqbdb = 19,
	iyoxb = 20,
	nyogs = 21,
	tdnos = 22,
	qupat = 23,
	hhvjm = 24,
	bzmfr = 25,
	cuspd = 26,
	qlfls = 27,
	wvqto = 28,
	thptb = 29,
	zagbq = 30,
	wuhcx = 31,
	qtvvi = 32,
	llrjd = 33,
	ysnun = 34,
	szapp = 35,
	gakgm = 36,
	mwnhf = 37,
	veinq = 38,
	daqjd = 39
}
