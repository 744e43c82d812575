// Written from its caller (odric.filds) after Cng/DsaBCryptAlgorithm: the CNG (bcrypt) DSA key.
using Rebex.Security.Certificates;

namespace przdo
{
	/// <summary>
	/// A DSA key held as a CNG key handle. It signs with no padding; the old hashes only for keys
	/// up to 2048 bits.
	/// </summary>
	internal class itkfh : SignatureAlgorithmBase
	{
		public itkfh(rdrqi about)
			: base(about)
		{
		}

		public override bool czgvy(rsjjs parameters)
		{
			if (parameters.Padding != hgueb.krpni)
			{
				return false;
			}

			switch (parameters.HashAlgorithm)
			{
				case SignatureHashAlgorithm.MD5:
				case SignatureHashAlgorithm.SHA1:
				case SignatureHashAlgorithm.MD4:
					return KeySize <= 2048;

				case SignatureHashAlgorithm.SHA256:
				case SignatureHashAlgorithm.SHA384:
				case SignatureHashAlgorithm.SHA512:
					return true;

				default:
					return false;
			}
		}
	}
}
