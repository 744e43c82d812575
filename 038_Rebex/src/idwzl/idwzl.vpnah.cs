/*
 * Derives key material from a BCrypt secret agreement between a private and a public key handle.
 * DeriveKeyMaterial chooses HASH, HMAC or TLS_PRF from the parameters. Each path opens a fresh
 * secret, counts the optional parameters it will pass, fills a parameter array of exactly that
 * size and hands it to DeriveKey. DeriveKey calls BCryptDeriveKey twice, first to get the output
 * length and then to get the bytes.
 */
using Rebex.Security.Cryptography;

namespace idwzl
{
	internal class vpnah : KeyMaterialDeriver
	{
		private readonly myzmk.iabsp publicKeyHandle;

		private readonly myzmk.iabsp privateKeyHandle;

		private myzmk.aoqlo secretHandle;

		public vpnah(myzmk.iabsp p0, myzmk.iabsp p1)
		{
			privateKeyHandle = p0;
			publicKeyHandle = p1;
		}

		private void DisposePublicKey()
		{
			publicKeyHandle.Dispose();
		}

		/// <summary>
		/// This override releases only the public key handle, and does so before base disposal
		/// runs.
		/// </summary>
		internal override void esznw(bool p0)
		{
			if (p0)
			{
				DisposePublicKey();
			}
			base.esznw(p0);
		}

		public override byte[] DeriveKeyMaterial(KeyDerivationParameters parameters)
		{
			string keyDerivationFunction = parameters.KeyDerivationFunction;
			// A null or unrecognised function name falls through to the exception.
			if (keyDerivationFunction != null)
			{
				switch (keyDerivationFunction)
				{
				case "HASH":
					return DeriveHash(parameters);
				case "HMAC":
					return DeriveHmac(parameters);
				case "TLS_PRF":
					return DeriveTlsPrf(parameters);
				}
			}
			throw new System.Security.Cryptography.CryptographicException("Unsupported key derivation function.");
		}

		private byte[] DeriveHmac(KeyDerivationParameters parameters)
		{
			using myzmk.aoqlo secret = CreateSecretAgreement();
			bool hasHmacKey = parameters.HmacKey != null && parameters.HmacKey.Length != 0;
			// Each Count* term must use the same condition as its Add* counterpart, because the
			// array holds exactly count entries. Example: a hash algorithm and an HMAC key with no
			// prepend or append give a count of 2.
			int count = CountHashAlgorithm(parameters) + CountSecretPrepend(parameters) + CountSecretAppend(parameters) + CountFlag(hasHmacKey);
			// With nothing to pass, the HASH function is used with an empty list instead of HMAC.
			if (count == 0)
			{
				return DeriveKey(supgy<jduwr>.jyiin, secret, "HASH");
			}
			supgy<jduwr> buffers = lpujd.ocalu<jduwr>(new jduwr[count]);
			xtgwq<jduwr, gdnhe<jduwr>> list = zuerf.xtkvv<jduwr>(buffers.snrgm);
			AddHashAlgorithm(parameters, ref list);
			AddSecretPrepend(parameters, ref list);
			AddSecretAppend(parameters, ref list);
			if (hasHmacKey)
			{
				jduwr hmacKeyItem = new jduwr(myzmk.tgiaf.jbtoi, parameters.HmacKey);
				list.crjud(hmacKeyItem);
			}
			return DeriveKey(buffers, secret, "HMAC");
		}

		private byte[] DeriveTlsPrf(KeyDerivationParameters parameters)
		{
			if (parameters.sbpae == null || parameters.sbpae.Length == 0)
			{
				throw new System.Security.Cryptography.CryptographicException("Label required.");
			}
			if (parameters.nbsxx == null || parameters.nbsxx.Length == 0)
			{
				throw new System.Security.Cryptography.CryptographicException("Seed required.");
			}
			using myzmk.aoqlo secret = CreateSecretAgreement();
			bool hasVersion = parameters.ckkak != 0;
			// The label and the seed always take two entries; the version takes one more only when
			// it is nonzero.
			int count = 2 + CountHashAlgorithm(parameters) + CountFlag(hasVersion);
			if (count == 0)
			{
				return DeriveKey(supgy<jduwr>.jyiin, secret, "HASH");
			}
			supgy<jduwr> buffers = lpujd.ocalu<jduwr>(new jduwr[count]);
			xtgwq<jduwr, gdnhe<jduwr>> list = zuerf.xtkvv<jduwr>(buffers.snrgm);
			jduwr labelItem = new jduwr(myzmk.tgiaf.zlhec, parameters.sbpae);
			list.crjud(labelItem);
			jduwr seedItem = new jduwr(myzmk.tgiaf.yfxca, parameters.nbsxx);
			list.crjud(seedItem);
			if (hasVersion)
			{
				jduwr versionItem = new jduwr(myzmk.tgiaf.ufjgd, (object)parameters.ckkak);
				list.crjud(versionItem);
			}
			// The hash algorithm, if one is set, goes after the label, the seed and the version.
			AddHashAlgorithm(parameters, ref list);
			return DeriveKey(buffers, secret, "TLS_PRF");
		}

		private int CountFlag(bool flag)
		{
			if (!flag)
			{
				return 0;
			}
			return 1;
		}

		private static byte[] DeriveKey(supgy<jduwr> buffers, myzmk.aoqlo secret, string function)
		{
			using xumvi parameterList = (buffers.ffiau ? null : new xumvi(buffers));
			myzmk.vaewb bufferDesc = ((parameterList != null) ? parameterList.hxzpd() : xumvi.nyzki);
			uint resultLength;
			// The first call passes a null output buffer to learn the result length, and the
			// second fills an array of that length.
			uint status = myzmk.BCryptDeriveKey(secret, function, ref bufferDesc, null, 0u, out resultLength, 0u);
			CheckStatus(status);
			byte[] result = new byte[(long)resultLength];
			status = myzmk.BCryptDeriveKey(secret, function, ref bufferDesc, result, resultLength, out resultLength, 0u);
			CheckStatus(status);
			return result;
		}

		private byte[] DeriveHash(KeyDerivationParameters parameters)
		{
			using myzmk.aoqlo secret = CreateSecretAgreement();
			int count = CountHashAlgorithm(parameters) + CountSecretPrepend(parameters) + CountSecretAppend(parameters);
			if (count == 0)
			{
				return DeriveKey(supgy<jduwr>.jyiin, secret, "HASH");
			}
			supgy<jduwr> buffers = lpujd.ocalu<jduwr>(new jduwr[count]);
			xtgwq<jduwr, gdnhe<jduwr>> list = zuerf.xtkvv<jduwr>(buffers.snrgm);
			AddHashAlgorithm(parameters, ref list);
			AddSecretPrepend(parameters, ref list);
			AddSecretAppend(parameters, ref list);
			return DeriveKey(buffers, secret, "HASH");
		}

		private int CountSecretAppend(KeyDerivationParameters parameters)
		{
			if (parameters.SecretAppend == null || parameters.SecretAppend.Length == 0)
			{
				return 0;
			}
			return 1;
		}

		private int CountSecretPrepend(KeyDerivationParameters parameters)
		{
			if (parameters.SecretPrepend == null || parameters.SecretPrepend.Length == 0)
			{
				return 0;
			}
			return 1;
		}

		private int CountHashAlgorithm(KeyDerivationParameters parameters)
		{
			// A HashAlgorithm of 0 means none is set, so no hash parameter is added.
			if (parameters.HashAlgorithm == 0)
			{
				return 0;
			}
			return 1;
		}

		private static void AddSecretAppend(KeyDerivationParameters parameters, ref xtgwq<jduwr, gdnhe<jduwr>> list)
		{
			if (parameters.SecretAppend != null && parameters.SecretAppend.Length != 0)
			{
				jduwr item = new jduwr(myzmk.tgiaf.cepku, parameters.SecretAppend);
				list.crjud(item);
			}
		}

		private static void AddSecretPrepend(KeyDerivationParameters parameters, ref xtgwq<jduwr, gdnhe<jduwr>> list)
		{
			if (parameters.SecretPrepend != null && parameters.SecretPrepend.Length != 0)
			{
				jduwr item = new jduwr(myzmk.tgiaf.ifmkl, parameters.SecretPrepend);
				list.crjud(item);
			}
		}

		private static void AddHashAlgorithm(KeyDerivationParameters parameters, ref xtgwq<jduwr, gdnhe<jduwr>> list)
		{
			if (parameters.HashAlgorithm != 0)
			{
				// The algorithm is passed as its string form.
				jduwr item = new jduwr(myzmk.tgiaf.fcfhm, parameters.HashAlgorithm.ToString());
				list.crjud(item);
			}
		}

		private static void CheckStatus(uint status)
		{
			myzmk.bfdoi(status);
		}

		private myzmk.aoqlo CreateSecretAgreement()
		{
			// Each call opens a new secret into the secretHandle field; callers dispose it through
			// their using statements once derivation ends.
			uint status = myzmk.BCryptSecretAgreement(privateKeyHandle, publicKeyHandle, out secretHandle, 0u);
			CheckStatus(status);
			return secretHandle;
		}
	}
}
