/*
 * Provides the ECDH operations. zvsnw first asks rvczq for the raw shared secret and wraps it in
 * muzql, with a hash that xznih.acupu picks from the algorithm name. When rvczq yields null, zvsnw
 * instead returns a SecretAgreement that derives keys through the public ECDiffieHellman
 * derivation calls. Both paths build a temporary peer wrapper with FromPublicKey and dispose it
 * before returning.
 */
using System;
using System.Numerics;
using System.Reflection;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace uvsbr
{
	internal partial class omqad
	{
		public override AsymmetricKeyAlgorithmId rtuqs
		{
			get
			{
				return AsymmetricKeyAlgorithmId.ECDH;
			}
		}

		public override string yxdah
		{
			get
			{
				return ay.bs (57545) + this.velqx;
			}
		}

		public lefpn zvsnw (byte[] p0)
		{
			var secret = this.rvczq (p0);
			if (secret == null)
			{
				// The peer's PublicKey is handed to SecretAgreement, which disposes it when qqepf
				// is called with true. The temporary wrapper itself is disposed here.
				var other = omqad.FromPublicKey (this.velqx, p0);
				try
				{
					var otherPublicKey = ((ECDiffieHellman) other.iusot).PublicKey;
					return new SecretAgreement ((ECDiffieHellman) this.iusot, otherPublicKey);
				}
				finally
				{
					other?.Dispose ();
				}
			}

			var hashAlg = xznih.acupu (this.yxdah);
			return new muzql (secret, hashAlg);
		}

		public byte[] rvczq (byte[] p0)
		{
			// A missing method, a null peer PublicKey, or an exception thrown by the invoked
			// method all return null, which sends zvsnw to the SecretAgreement path.
			if (deriveSecretAgreementMethod == null)
			{
				return null;
			}

			var other = omqad.FromPublicKey (this.velqx, p0);
			try
			{
				var otherPublicKey = ((ECDiffieHellman) other.iusot).PublicKey;
				if (otherPublicKey == null)
				{
					return null;
				}

				object result;
				try
				{
					if (Environment.Version.Major >= 8)
					{
						result = this.deriveSecretAgreementMethod.Invoke (this.iusot, new object[] { otherPublicKey });
					}
					else
					{
						result = this.deriveSecretAgreementMethod.Invoke (this.iusot, new object[]
						{
							otherPublicKey, null
						});
					}
				}
				catch (TargetInvocationException)
				{
					return null;
				}

				return (byte[])result;
			}
			finally
			{
				other?.Dispose ();
			}
		}

		public override ECParameters gvbiy (bool p0)
		{
			try
			{
				return ((ECDiffieHellman)this.iusot).ExportParameters (p0);
			}
			catch (Exception ex)
			{
				throw new CryptographicException (ay.bs (59210), ex);
			}
		}

		// classic DH agreement using ECDiffieHellman as a primitive
		class SecretAgreement
			: lefpn
		{
			readonly ECDiffieHellman algorithm;
			readonly ECDiffieHellmanPublicKey otherPublicKey;

			public SecretAgreement (ECDiffieHellman dh, ECDiffieHellmanPublicKey otherPublicKey)
			{
				if (dh == null)
				{
					throw new ArgumentNullException (ay.bs (3549));
				}

				if (otherPublicKey == null)
				{
					throw new ArgumentNullException (ay.bs (4102));
				}

				this.algorithm = dh;
				this.otherPublicKey = otherPublicKey;
			}

			public override byte[] fixab (uhceq p0)
			{
				if (p0 == null)
				{
					throw new ArgumentNullException (ay.bs (4395));
				}

				// ojawr selects the derivation. The plain hash variant hashes the secret with
				// ntzvd prepended and axabl appended. The HMAC variant does the same keyed by
				// mhgvd. The TLS PRF variant uses label kogzi and seed gegbi. The string form of
				// bmfpj is used as the hash name.
				var derivation = p0.ojawr;

				// hashed
				if (derivation == ay.bs (10830))
				{
					return this.algorithm.DeriveKeyFromHash (this.otherPublicKey, new HashAlgorithmName (p0.bmfpj.ToString ()), p0.ntzvd, p0.axabl);
				}

				// HMACed
				if (derivation == ay.bs (10827))
				{
					return this.algorithm.DeriveKeyFromHmac (this.otherPublicKey, new HashAlgorithmName (p0.bmfpj.ToString ()), p0.mhgvd, p0.ntzvd, p0.axabl);
				}

				// TLS PRF key derivation
				if (derivation == ay.bs (54839))
				{
					// TLS derivation runs only when kndwl is 770 or 0. Any other value, like an
					// unknown ojawr, ends in NotSupportedException.
					if (p0.kndwl == 770 || p0.kndwl == 0)
					{
						return this.algorithm.DeriveKeyTls (this.otherPublicKey, p0.kogzi, p0.gegbi);
					}
				}

				throw new NotSupportedException (ay.bs (10833));
			}

			internal override void qqepf (bool p0)
			{
				base.qqepf (p0);

				if (p0)
				{
					this.otherPublicKey.Dispose ();
				}
			}
		}
	}
}
