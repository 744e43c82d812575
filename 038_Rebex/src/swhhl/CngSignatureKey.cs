/*
 * Wraps a CNG signature key that signs and checks precomputed hashes, handing them to vasak and
 * ahytp. Any scheme with brpnv padding is accepted except the MD5SHA1 hash.
 */
using Rebex.Security.Certificates;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal class CngSignatureKey : vcffw, tfhfq, pygxh
	{
		public CngSignatureKey(vmlkb algorithm) : base(algorithm)
		{
		}

		public override bool ardch(bydea signatureAlgorithm)
		{
			wadhp();
			return signatureAlgorithm.rrncm == jqovq.brpnv && signatureAlgorithm.lqvkb != SignatureHashAlgorithm.MD5SHA1;
		}

		public virtual byte[] ugurb(byte[] hash, bydea signatureAlgorithm)
		{
			wadhp();
			return vasak(hash, signatureAlgorithm);
		}

		public virtual bool flskp(byte[] hash, byte[] signature, bydea signatureAlgorithm)
		{
			wadhp();
			return ahytp(hash, signature, signatureAlgorithm);
		}
	}
}
