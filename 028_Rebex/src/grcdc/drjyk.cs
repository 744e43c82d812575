/*
 * Four sequential values, starting with nktvj at zero.
 */
namespace grcdc
{
	internal enum drjyk
	{
		nktvj = 0,
		jqfrb,
		toaqe,
		cdndv
	}
}
