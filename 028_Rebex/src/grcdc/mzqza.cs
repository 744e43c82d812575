/*
 * Seven consecutive values, pxwac at 1 through fpdxv at 7.
 */
namespace grcdc
{
	internal enum mzqza
	{
		pxwac = 1,
		ppobx,
		tdyjh,
		emnwq,
		drlpj,
		fujxo,
		fpdxv
	}
}
