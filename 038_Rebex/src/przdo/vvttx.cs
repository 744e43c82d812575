// Written from its caller (vvfjp.hnmvo): the Windows key store that binds a private key to a certificate; it is reached only where oadlc.zsaro holds, which it never does here.
using System;

namespace przdo
{
	internal partial class vvttx
	{
		private static readonly vvttx instance = new vvttx();

		internal static vvttx kmezg()
		{
			return instance;
		}

		internal void mzgqw(vvfjp certificate, bbaen privateKey, ihkoy options)
		{
			throw new PlatformNotSupportedException();
		}
	}
}
