/*
 * Extends lrktx with yfgyk, which takes an scusm, just as seeyj does for kgdnx.
 */
using System;

namespace rumfr
{
	internal interface sdxfa : lrktx, gqbrh, IDisposable
	{
		void yfgyk(scusm p0);
	}
}
