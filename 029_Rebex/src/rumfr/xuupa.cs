/*
 * Disposable contract that builds seeyj and jzlae values from a cipher suite and an iflts, each
 * with or without an extra rxyvm.
 */
using System;

using Rebex.Net.Tls13;

namespace rumfr
{
	internal interface xuupa : kyimr, IDisposable
	{
		seeyj meard(StandardCipherSuite p_ztdfw, iflts p_xcdbu, rxyvm p_nlbih);

		seeyj wcdfc(StandardCipherSuite p_ibhlk, iflts p_zadtd);

		jzlae wrand(StandardCipherSuite p_jupgr, iflts p_xeknz, rxyvm p_tawwf);

		jzlae pxgua(StandardCipherSuite p_edlpe, iflts p_cahrm);
	}
}
