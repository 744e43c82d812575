/*
 * Limits which RSA signature schemes the shared base offers: brpnv padding only, with SHA-2 hashes
 * at any key size and older hashes only for smaller keys.
 */
using Rebex.Security.Certificates;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal class CngRsaSigningKey : ctsvz
	{
		public override bool ardch(bydea signatureAlgorithm)
		{
			if (signatureAlgorithm.rrncm != jqovq.brpnv)
			{
				return false;
			}

			switch (signatureAlgorithm.lqvkb)
			{
				case SignatureHashAlgorithm.MD5:
				case SignatureHashAlgorithm.SHA1:
				case SignatureHashAlgorithm.MD4:
					// MD5, SHA1 and MD4 pass only up to 2048 bits. A 2048-bit key returns true; a
					// 3072-bit key returns false.
					return KeySize <= 2048;
				case SignatureHashAlgorithm.SHA256:
				case SignatureHashAlgorithm.SHA384:
				case SignatureHashAlgorithm.SHA512:
					return true;
				default:
					return false;
			}
		}

		public CngRsaSigningKey(vmlkb algorithm) : base(algorithm)
		{
		}
	}
}
