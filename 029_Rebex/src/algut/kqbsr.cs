/*
 * Integer states 0 to 3 with no gaps; the default is kxdzf.
 */
using Rebex.Common;

namespace algut;

internal enum kqbsr : int
{
	kxdzf = 0,
	asxyz = 1,
	fjhju = 2,
	hdvvi = 3
}
