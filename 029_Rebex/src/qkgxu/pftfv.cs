/*
 * Flags enum where bkmza (48) covers bits 16 and 32 and yxshs (768) covers bits 256 and 512.
 * HasFlag(bkmza) therefore needs both bits, and a value of 48 also reports gyiow.
 */
namespace qkgxu;

[global::System.Flags]
internal enum pftfv : int
{
	xrhsj = 1,
	qaafa = 2,
	gyiow = 16,
	bkmza = 48,
	ldjyw = 256,
	yxshs = 768,
}
