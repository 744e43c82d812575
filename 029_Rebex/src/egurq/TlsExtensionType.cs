/*
 * An int-backed enum whose members are listed out of numeric order, including 65281.
 */
namespace egurq
{
	internal enum TlsExtensionType
	{
		lvcnp = 10,
		uuvah = 11,
		bkmzh = 13,
		mkdho = 65281,
		fnyvf = 16,
		xzjxr = 23,
		chtrj = 0,
		ebjig = 5,
		btfow = 43
	}
}
