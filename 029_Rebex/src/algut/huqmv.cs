/*
 * Unsigned 16-bit codes with gaps, for example nothing between ltgmh = 1 and depdh = 5; the
 * default is ehbsx = 0.
 */
using Rebex.Common;

namespace algut;

internal enum huqmv : ushort
{
	ehbsx = 0,
	ltgmh = 1,
	depdh = 5,
	emdec = 10,
	wioju = 13,
	dqeml = 14,
	azjxo = 15,
	jeuor = 16,
	ijren = 18,
	gocaz = 19,
	unsco = 20,
	clyzp = 21,
	ywvkw = 41,
	wnyvc = 42,
	fxncy = 43,
	dobdf = 44,
	ioqjb = 45,
	wdodw = 47,
	snhnw = 48,
	wfcyc = 49,
	wuepg = 50,
	hqmwq = 51
}
