/*
 * Unsigned 16-bit enum with sparse values, so members cannot serve as array indices; ngxog is
 * zero.
 */
namespace qkgxu;

internal enum iueiu : ushort
{
	ngxog = 0,
	cweql = 23,
	zatpt = 24,
	amdah = 25,
	njjgm = 29,
	hqdvv = 30,
	bvtow = 31,
	piyah = 32,
	njfse = 33,
	wxczg = 256,
	llamo = 257,
	jdouw = 258,
	ltrlg = 259,
	kqona = 260,
	ogwtj = 4588,
	lahoi = 4587,
	krjhw = 4589,
}
