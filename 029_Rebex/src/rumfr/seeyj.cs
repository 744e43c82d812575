/*
 * Extends kgdnx with davbc, which takes an scusm, mirroring sdxfa.
 */
using System;

namespace rumfr
{
	internal interface seeyj : kgdnx, gqbrh, IDisposable
	{
		void davbc(scusm p0);
	}
}
