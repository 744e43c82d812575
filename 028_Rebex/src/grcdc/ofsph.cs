/*
 * Six values numbered implicitly from zero, hhbop to npwil.
 */
namespace grcdc
{
	internal enum ofsph
	{
		hhbop,
		jyesg,
		spdup,
		oxppr,
		szhuc,
		npwil
	}
}
