// Written from its callers (the managed algorithms' public constructors): the FIPS-only policy. A managed
// implementation that is not FIPS-validated refuses to be created while the system allows FIPS algorithms only.
using System;
using System.Security.Cryptography;

namespace tzguv
{
	internal static class tmqlb
	{
		internal static bool lcrtd => CryptoConfig.AllowOnlyFipsAlgorithms;

		internal static void rfycp(string name)
		{
			if (lcrtd)
			{
				throw new InvalidOperationException(string.Format("{0} is not part of the FIPS-validated algorithms.", name));
			}
		}
	}
}
