// Written from its callers (ltfaq, nlgdm, odric): a plain stand-in for the CNG (bcrypt) Diffie-Hellman key of Windows, which this platform has not.
using System.Security.Cryptography;
using DiffieHellmanParameters = Rebex.Security.Cryptography.DiffieHellmanParameters;

namespace przdo
{
	/// <summary>
	/// The CNG Diffie-Hellman key: it imports (fufzn) and exports (wtgih) the parameters, and
	/// refuses both here (emyjp never hands one out).
	/// </summary>
	internal class tgrbq : jsxqw
	{
		public tgrbq(rdrqi about)
			: base(about)
		{
		}

		public override bool czgvy(rsjjs parameters)
		{
			return false;
		}

		internal void fufzn(DiffieHellmanParameters parameters)
		{
			throw new CryptographicException("CNG Diffie-Hellman keys are not available on this platform.");
		}

		internal DiffieHellmanParameters wtgih(bool remainPublic)
		{
			throw new CryptographicException("CNG Diffie-Hellman keys are not available on this platform.");
		}
	}
}
