// Written from its caller (odric.ccbat) after Cng/EcdsaBCryptAlgorithm: the CNG (bcrypt) ECDSA key.
using Rebex.Security.Certificates;

namespace przdo
{
	/// <summary>
	/// An ECDSA key held as a CNG key handle. It signs with no padding and any hash but MD5SHA1.
	/// </summary>
	internal class mxehk : jsxqw, ydybv
	{
		public mxehk(rdrqi about)
			: base(about)
		{
		}

		public override bool czgvy(rsjjs parameters)
		{
			// A disposed key throws even when only asked about support.
			plczf();
			return parameters.Padding == hgueb.krpni && parameters.HashAlgorithm != SignatureHashAlgorithm.MD5SHA1;
		}

		public virtual byte[] lmrji(byte[] hash, rsjjs parameters)
		{
			plczf();
			return vxhrw(hash, parameters);
		}

		public virtual bool fhldt(byte[] hash, byte[] signature, rsjjs parameters)
		{
			plczf();
			return vklkm(hash, signature, parameters);
		}
	}
}
