/*
 * Wraps a CNG Diffie-Hellman key for generation, import from DiffieHellmanParameters, export, and
 * key agreement with a peer's public value. The modulus P is cached in prime after each generation
 * or import. Both agreement methods pass the peer value and that prime to bzhlk.duqay before
 * agreeing, so a key must exist first. Peer values arrive as raw bytes, and nhyrp frames them with
 * this key's own parameters. Signature support is always reported as false.
 */
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace swhhl
{
	[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
	internal class CngDiffieHellman : vcffw, oudpq, xxxla, qucuf
	{
		/// <summary>
		/// Set only by LoadPrime, so it stays null until a key has been generated or imported.
		/// </summary>
		private drafs prime;

		public CngDiffieHellman(vmlkb algorithm) : base(algorithm)
		{
		}

		private void LoadPrime()
		{
			DiffieHellmanParameters parameters = tbsut.mbbrp(tiaim());
			prime = drafs.grmku(parameters.P);
		}

		protected override void ydvet(object parameters = null)
		{
			base.ydvet(parameters);
			LoadPrime();
		}

		public override bool ardch(bydea signatureAlgorithm)
		{
			return false;
		}

		public byte[] wxkhm()
		{
			return tbsut.mvkcb(tiaim());
		}

		public virtual KeyMaterialDeriver flmdn(byte[] otherPublicKey)
		{
			wadhp();
			bzhlk.duqay(drafs.grmku(otherPublicKey), prime);
			return jwnan(otherPublicKey);
		}

		public byte[] aeuok(byte[] otherPublicKey)
		{
			wadhp();
			bzhlk.duqay(drafs.grmku(otherPublicKey), prime);
			byte[] secret = fsxvh(otherPublicKey);
			if (secret == null)
			{
				return null;
			}
			return bribj.jgjks(secret);
		}

		/// <summary>
		/// Picks the import path from what is present. A non-empty X imports a private blob;
		/// otherwise a non-empty Y imports a public blob; otherwise a new key is generated from
		/// these parameters. Every path ends with prime loaded.
		/// </summary>
		public void sviqg(DiffieHellmanParameters parameters)
		{
			if (parameters.X != null && parameters.X.Length != 0)
			{
				byte[] privateBlob = tbsut.ynkrv(parameters, true, true);
				yppxw(privateBlob, null);
				LoadPrime();
				return;
			}

			if (parameters.Y != null && parameters.Y.Length != 0)
			{
				byte[] publicBlob = tbsut.ynkrv(parameters, false, true);
				igyts(publicBlob);
				LoadPrime();
				return;
			}

			ydvet(parameters);
		}

		public override void yckcc(PublicKeyInfo publicKey)
		{
			wadhp();
			throw new System.NotSupportedException();
		}

		public DiffieHellmanParameters lzsgz(bool includePrivateParameters)
		{
			wadhp();
			// With no key yet, ydvet(null) runs first, which also loads prime.
			if (!cesbt())
			{
				ydvet(null);
			}

			// Public parameters are returned unless the caller asks for private ones and emdsj is
			// also true.
			if (!includePrivateParameters || !emdsj)
			{
				return tbsut.mbbrp(tiaim());
			}
			return tbsut.zvxny(pgnvx());
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
		protected override void tqfla(nmtsi.bspfe keyHandle, object parameters)
		{
			// Parameters of any other type, null included, leave the handle unchanged.
			DiffieHellmanParameters dhParameters = parameters as DiffieHellmanParameters;
			if (dhParameters != null)
			{
				byte[] blob = tbsut.ynkrv(dhParameters, false, false);
				nmtsi.gkvtu(nmtsi.BCryptSetProperty(keyHandle, "DHParameters", blob, blob.Length, 0u));
			}
		}

		/// <summary>
		/// Takes this key's own domain parameters and swaps in the peer's Y, so the peer value is
		/// read in this key's group.
		/// </summary>
		protected override byte[] nhyrp(byte[] publicKey)
		{
			DiffieHellmanParameters parameters = tbsut.mbbrp(tiaim());
			parameters.Y = publicKey;
			return tbsut.ynkrv(parameters, false, true);
		}
	}
}
