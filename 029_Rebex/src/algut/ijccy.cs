/*
 * Flags whose members are not all single bits: lpftg = 48 = 16 | 32 and akqkl = 768 = 256 | 512.
 */
using Rebex.Common;

namespace algut;

[System.Flags]
internal enum ijccy : int
{
	smweu = 1,
	lxhmz = 2,
	qzycx = 16,
	lpftg = 48,
	fgnnd = 256,
	akqkl = 768
}
