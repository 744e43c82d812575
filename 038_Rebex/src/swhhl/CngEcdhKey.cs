/*
 * Wraps a CNG elliptic-curve Diffie-Hellman key for key agreement only. Unlike the Diffie-Hellman
 * wrapper, it passes peer values straight to agreement with no prime check.
 */
using Rebex.Security.Cryptography;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal class CngEcdhKey : vcffw, oudpq, xxxla, pygxh
	{
		public CngEcdhKey(vmlkb algorithm) : base(algorithm)
		{
		}

		public override bool ardch(bydea signatureAlgorithm)
		{
			return false;
		}

		public virtual KeyMaterialDeriver flmdn(byte[] otherPublicKey)
		{
			wadhp();
			return jwnan(otherPublicKey);
		}

		public byte[] aeuok(byte[] otherPublicKey)
		{
			wadhp();
			return fsxvh(otherPublicKey);
		}

		/// <summary>
		/// Builds a key blob from a raw peer value using the curve named by ytyhq, flagging the
		/// curve25519 exchange name.
		/// </summary>
		protected override byte[] nhyrp(byte[] publicKey)
		{
			ulpqf curve = uioqq.jvejf(ytyhq.qojha.tceps);
			bool isCurve25519 = ytyhq.qojha.btckb == "ecdh-sha2-curve25519";
			ambyc curveInfo = ytyhq.zqdix.hiosk;
			return uioqq.ncuuh(publicKey, curve, curveInfo.hrppl, isCurve25519);
		}
	}
}
