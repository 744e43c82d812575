using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace ynitz
{
	/// <summary>
	/// Represents an SSH private key.
	/// </summary>
	public class tywbz : szxwe, djtci
	{
		/// <summary>
		/// Generates a new RSA key (with default key size).
		/// </summary>
		/// <returns>Generated key.</returns>
		public static tywbz xffuq()
		{
			// The default generates RSA at 2048 bits.
			return qseth(SshHostKeyAlgorithm.RSA, 2048);
		}

		/// <summary>
		/// Generates a new key of a specific algorithm.
		/// </summary>
		/// <param name="algorithm">Host key algorithm.</param>
		/// <returns>Generated key.</returns>
		public static tywbz ghhhv(SshHostKeyAlgorithm algorithm)
		{
			// A size of 0 leaves the size choice to the generator.
			return qseth(algorithm, 0);
		}

		/// <summary>
		/// Generates a new key of a specific algorithm and size.
		/// </summary>
		/// <param name="algorithm">Host key algorithm.</param>
		/// <param name="bitSize">Size of the key.</param>
		/// <returns>Generated key.</returns>
		public static tywbz qseth(SshHostKeyAlgorithm algorithm, int bitSize)
		{
			AsymmetricKeyAlgorithmId cryptoAlgId;
			string curveName;

			switch (algorithm)
			{
				case SshHostKeyAlgorithm.RSA: cryptoAlgId = AsymmetricKeyAlgorithmId.RSA; curveName = null; break;
				case SshHostKeyAlgorithm.DSS: cryptoAlgId = AsymmetricKeyAlgorithmId.DSA; curveName = null; break;

				case SshHostKeyAlgorithm.ED25519: cryptoAlgId = AsymmetricKeyAlgorithmId.EdDsa; curveName = global::ez.fo(15461); break;
				case SshHostKeyAlgorithm.ECDsaNistP256: cryptoAlgId = AsymmetricKeyAlgorithmId.ECDsa; curveName = global::ez.fo(13013); break;
				case SshHostKeyAlgorithm.ECDsaNistP384: cryptoAlgId = AsymmetricKeyAlgorithmId.ECDsa; curveName = global::ez.fo(12993); break;
				case SshHostKeyAlgorithm.ECDsaNistP521: cryptoAlgId = AsymmetricKeyAlgorithmId.ECDsa; curveName = global::ez.fo(13046); break;
				case SshHostKeyAlgorithm.ECDsaSecp256k1: cryptoAlgId = AsymmetricKeyAlgorithmId.ECDsa; curveName = global::ez.fo(13051); break;

				default:
					throw new CryptographicException(global::ez.fo(16341));
			}

			// The SSH algorithm name is set from the requested algorithm before the key material
			// is generated.
			var pkey = new tywbz { ddzhu = opjxp.qjlae(algorithm), ejpre = new ddnsk() };
			pkey.ejpre.exgph(cryptoAlgId, curveName, bitSize);
			return pkey;
		}

		/// <summary>
		/// Creates the SshPrivateKey object from RSAParameters.
		/// </summary>
		/// <param name="parameters">RSAParameters to be used for generation of the SshPrivateKey.</param>
		public static tywbz bfafh(RSAParameters parameters)
		{
			// All private RSA components must be present; a public-only parameter set is rejected.
			if (parameters.Modulus == null || parameters.Exponent == null || parameters.D == null
				|| parameters.P == null || parameters.Q == null || parameters.DP == null
				|| parameters.DQ == null || parameters.InverseQ == null)
				throw new CryptographicException(global::ez.fo(16353));

			var pkey = new tywbz { ejpre = new ddnsk() };
			pkey.ejpre.zwbhm(parameters);
			pkey.ddzhu = global::ez.fo(10829);
			return pkey;
		}

		/// <summary>
		/// Creates the SshPrivateKey object from DSAParameters.
		/// </summary>
		/// <param name="parameters">DSAParameters to be used for generation of the SshPrivateKey.</param>
		public static tywbz vdlci(DSAParameters parameters)
		{
			// X is required, so public-only DSA parameters are rejected.
			if (parameters.P == null || parameters.Q == null || parameters.G == null || parameters.X == null)
				throw new CryptographicException(global::ez.fo(16353));

			var pkey = new tywbz { ejpre = new ddnsk() };
			pkey.ejpre.sseqs(parameters);
			pkey.ddzhu = global::ez.fo(10869);
			return pkey;
		}

		private tywbz()
		{
		}

		/// <summary>
		/// Initializes a new instance of the SshPrivateKey class.
		/// </summary>
		/// <param name="certificate">Certificate to load key from.</param>
		/// <exception cref="ArgumentNullException">If certificate is <b>null</b>.</exception>
		public tywbz(fdvhq certificate)
		{
			if ((object)certificate == null)
				throw new ArgumentNullException(global::ez.fo(15884));

			hgadr = certificate;
			tqqxo = dkyiu.xsino(certificate);
			ddzhu = wfvog(certificate);
			// The certificate's value is kept so that export carries it along, as with keys loaded
			// from a file.
			cjlva = hgadr.puukv();
		}

		/// <summary>
		/// Initializes a new instance of the SshPrivateKey class.
		/// </summary>
		/// <param name="chain">Certificate chain to load key from.</param>
		/// <exception cref="ArgumentNullException">If chain is <b>null</b>.</exception>
		public tywbz(dkyiu chain)
		{
			if ((object)chain == null)
				throw new ArgumentNullException(global::ez.fo(15920));

			fdvhq cert = chain.uqypg;
			if ((object)cert == null)
			{
				// A chain without a leaf certificate cannot supply the key, so it is rejected
				// rather than stored.
				throw new InvalidOperationException(global::ez.fo(15934));
			}

			hgadr = cert;
			tqqxo = chain;
			ddzhu = wfvog(cert);
			cjlva = hgadr.puukv();
		}

		/// <summary>
		/// Initializes a new instance of the SshPrivateKey class from PEM file.
		/// </summary>
		/// <param name="path">PEM file to read the key from.</param>
		/// <param name="password">Password to use for decrypting the key.</param>
		/// <exception cref="ArgumentNullException">If path is <b>null</b>.</exception>
		public tywbz(string path, string password = null)
		{
			if (path == null)
				throw new ArgumentNullException(global::ez.fo(15955));

			using (Stream inputStream = ydvar.gknzd(path))
			{
				LoadKey(inputStream, password);
			}
		}

		/// <summary>
		/// Initializes a new instance of the SshPrivateKey class from the specified stream.
		/// </summary>
		/// <param name="input">Input stream.</param>
		/// <param name="password">Password to use for decrypting the key.</param>
		/// <exception cref="ArgumentNullException">If input is <b>null</b>.</exception>
		public tywbz(Stream input, string password = null)
		{
			if (input == null)
				throw new ArgumentNullException(global::ez.fo(15960));

			// cache the stream content; limit it to sane size
			byte[] buffer = new byte[32767];
			// Reads go on until the stream ends or the buffer is full.
			int n = input.ReadAtLeast(buffer, buffer.Length, false);
			// A read that fills the whole 32767-byte buffer is treated as too large, since it
			// cannot be told apart from a longer stream; the accepted content is therefore at most
			// 32766 bytes.
			if (n >= 32767)
				throw new CryptographicException(global::ez.fo(15942));

			// The copied bytes replace the caller's stream, so the Close in LoadKey closes this
			// buffer and never the caller's stream.
			input = new MemoryStream(buffer, 0, n, false, false);

			LoadKey(input, password);
		}

		/// <summary>
		/// Initializes a new instance of the SshPrivateKey class from an array of data.
		/// </summary>
		/// <param name="data">The data to load from.</param>
		/// <param name="password">Password to use for decrypting the key.</param>
		/// <exception cref="ArgumentNullException">If data is <b>null</b>.</exception>
		public tywbz(byte[] data, string password = null)
		{
			if (data == null)
				throw new ArgumentNullException(global::ez.fo(15955));
			LoadKey(new MemoryStream(data, 0, data.Length, false, false), password);
		}

		/// <summary>
		/// Initializes a new instance of the SshPrivateKey class from an asymmetric
		/// algorithm.
		/// </summary>
		/// <param name="algorithm">Algorithm to load the key from.</param>
		public tywbz(AsymmetricAlgorithm algorithm)
		{
			// The SSH name is derived from the loaded key, so it follows the algorithm actually
			// wrapped.
			this.ejpre = ddnsk.vesmv(algorithm, false);
			ddzhu = azkhj(ejpre);
		}

		/// <summary>
		/// Initializes a new instance of the SshPrivateKey class from a crypto algorithm.
		/// </summary>
		/// <param name="algorithm">Algorithm to load the key from.</param>
		public tywbz(ddnsk algorithm)
		{
			if ((object)algorithm == null)
				throw new ArgumentNullException(global::ez.fo(15984));

			ejpre = algorithm.jkmwy();
			ddzhu = azkhj(ejpre);
		}

		private void LoadKey(Stream inputStream, string password)
		{
			try
			{
				var pkcs = new tvfqr();
				pkcs.fdkpb(inputStream, password);

				asyjt key = pkcs.minzl;
				string keyId = key.vozbq.rtotk;

				// The key identifier read from the container decides the SSH algorithm name; any
				// identifier not matched below is rejected before key material is loaded.
				if (keyId == global::ez.fo(15994))
				{
					ddzhu = global::ez.fo(10829);
				}
				else if (keyId == global::ez.fo(16023))
				{
					ddzhu = global::ez.fo(10869);
				}
				else if (keyId == global::ez.fo(16001))
				{
					// Keys of this identifier carry their curve separately, so the SSH name
					// depends on the curve name and an unknown curve is an error.
					string curveName = jyisn.gelbi(key);
					if (curveName == global::ez.fo(13013))
						ddzhu = global::ez.fo(13742);
					else if (curveName == global::ez.fo(12993))
						ddzhu = global::ez.fo(13786);
					else if (curveName == global::ez.fo(13046))
						ddzhu = global::ez.fo(13814);
					else if (curveName == global::ez.fo(13051))
						ddzhu = global::ez.fo(13794);
					else
						throw new CryptographicException(global::ez.fo(16119));
				}
				else if (keyId == global::ez.fo(15461))
				{
					ddzhu = global::ez.fo(13754);
				}
				else if (keyId == global::ez.fo(16051))
				{
					ddzhu = global::ez.fo(13742);
				}
				else if (keyId == global::ez.fo(16047))
				{
					ddzhu = global::ez.fo(13786);
				}
				else if (keyId == global::ez.fo(16091))
				{
					ddzhu = global::ez.fo(13814);
				}
				else if (keyId == global::ez.fo(13051))
				{
					ddzhu = global::ez.fo(13794);
				}
				else
				{
					throw new CryptographicException(ezpux.xnisa(global::ez.fo(16098), key.vozbq.rtotk));
				}

				// The key material is loaded only after the algorithm name has been set, so a
				// rejected identifier leaves no key object behind.
				this.ejpre = new ddnsk();
				this.ejpre.uzdyx(pkcs);

				cjlva = pkcs.yhzjb;
			}
			finally
			{
				// Closing happens on success and on failure alike, so every stream handed to
				// LoadKey is owned and released here.
				inputStream.Close();
			}
		}
		#region Export

		/// <summary>
		/// Exports the key to Pkcs8 structure.
		/// </summary>
		/// <returns>Exported key in Pkcs8 format.</returns>
		public tvfqr tdfwz()
		{
			// A certificate-backed key exports through its certificate, skipping the algorithm
			// check below.
			if ((object)hgadr != null)
				return hgadr.lfosq(true);

			string keyAlgorithm = ddzhu;
			// Only the algorithm names listed here can be exported; a key of any other name fails
			// with InvalidOperationException.
			if (keyAlgorithm != global::ez.fo(10829)
				&& keyAlgorithm != global::ez.fo(10869)
				&& keyAlgorithm != global::ez.fo(13754)
				&& keyAlgorithm != global::ez.fo(13794)
				&& keyAlgorithm != global::ez.fo(13742)
				&& keyAlgorithm != global::ez.fo(13786)
				&& keyAlgorithm != global::ez.fo(13814))
				throw new InvalidOperationException(global::ez.fo(259));

			tvfqr pkcs = ejpre.qiehj();
			// The value read from the loaded container is carried back into the export, so a load
			// and export round trip keeps it.
			pkcs.yhzjb = cjlva;

			return pkcs;
		}

		/// <summary>
		/// Exports the key to a stream in a specified format.
		/// </summary>
		/// <param name="stream">A stream to write to.</param>
		/// <param name="password">Password to use for encrypting the key.</param>
		/// <param name="encryptionAlgorithm">Encryption algorithm to use for encrypting the key.
		/// A type derived from DES, TripleDES or RC2, or the name of the algorithm.</param>
		[Obsolete("This method has been deprecated. Please use Save(Stream, string, SshPrivateKeyFormat) instead.", false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public void zeuec(Stream stream, string password, object encryptionAlgorithm)
		{
			if (stream == null)
				throw new ArgumentNullException(global::ez.fo(314));

			PrivateKeyFormat fmt;
			string alg = ParseEncryptionAlgorithm(encryptionAlgorithm, out fmt);

			tvfqr pkcs = tdfwz();
			if (fmt == PrivateKeyFormat.Base64Pkcs8)
			{
				pkcs.evxxp(stream, password, new hlbva(alg));
			}
			else
			{
				pkcs.konxq(stream, password, fmt);
			}
		}

		/// <summary>
		/// Exports the key to a file in a specified format.
		/// </summary>
		/// <param name="path">Output file.</param>
		/// <param name="password">Password to use for encrypting the key.</param>
		/// <param name="encryptionAlgorithm">Encryption algorithm to use for encrypting the key.
		/// A type derived from DES, TripleDES or RC2, or the name of the algorithm.</param>
		[Obsolete("This method has been deprecated. Please use Save(string, string, SshPrivateKeyFormat) instead.", false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public void koqrc(string path, string password, object encryptionAlgorithm)
		{
			if (path == null)
				throw new ArgumentNullException(global::ez.fo(15955));

			// determine encryption algorithm
			PrivateKeyFormat fmt;
			string alg = ParseEncryptionAlgorithm(encryptionAlgorithm, out fmt);

			tvfqr pkcs = tdfwz();
			using (Stream stream = ydvar.kuohu(path))
			{
				if (fmt == PrivateKeyFormat.Base64Pkcs8)
				{
					pkcs.evxxp(stream, password, new hlbva(alg));
					// Returning inside the using block still disposes the stream.
					return;
				}

				pkcs.konxq(stream, password, fmt);
			}
		}

		/// <summary>
		/// Exports the key to a stream in a specified format.
		/// </summary>
		/// <param name="stream">A stream to write to.</param>
		/// <param name="password">Password to use for encrypting the key.</param>
		/// <param name="format">The format of the exported key.</param>
		/// <exception cref="ArgumentNullException">If stream is <b>null</b>.</exception>
		public void thzkl(Stream stream, string password, sivmg format)
		{
			if (stream == null)
				throw new ArgumentNullException(global::ez.fo(314));

			tvfqr pkcs = tdfwz();
			pkcs.konxq(stream, password, format);
		}

		/// <summary>
		/// Exports the key to a file in a specified format.
		/// </summary>
		/// <param name="path">Output file.</param>
		/// <param name="password">Password to use for encrypting the key.</param>
		/// <param name="format">The format of the exported key.</param>
		/// <exception cref="ArgumentNullException">If path is <b>null</b>.</exception>
		public void jhxvk(string path, string password, sivmg format)
		{
			if (path == null)
				throw new ArgumentNullException(global::ez.fo(15955));

			using (Stream stream = ydvar.kuohu(path))
			{
				thzkl(stream, password, format);
			}
		}

		private static string ParseEncryptionAlgorithm(object encryptionAlgorithm, out PrivateKeyFormat fmt)
		{
			// A null choice falls back to the same name as a TripleDES-derived type.
			if (encryptionAlgorithm == null)
				encryptionAlgorithm = global::ez.fo(289);

			// A Type is mapped to a name only when it derives from DES, TripleDES or RC2; any
			// other Type falls through to the ArgumentException at the end.
			Type type = encryptionAlgorithm as Type;
			if (type != null)
			{
				if (type.IsSubclassOf(typeof(DES)))
				{
					encryptionAlgorithm = global::ez.fo(302);
				}
				else if (type.IsSubclassOf(typeof(TripleDES)))
				{
					encryptionAlgorithm = global::ez.fo(289);
				}
				else if (type.IsSubclassOf(typeof(RC2)))
				{
					encryptionAlgorithm = global::ez.fo(298);
				}
			}

			if (encryptionAlgorithm is string name)
			{
				// Names are compared in lower case with the invariant culture, so matching does
				// not depend on case or on the current culture.
				name = name.ToLower(CultureInfo.InvariantCulture);

				if (name == global::ez.fo(342))
				{
					fmt = PrivateKeyFormat.Putty;
					// This format and the next one take no algorithm name, so null is returned
					// alongside the format.
					return null;
				}

				if (name == global::ez.fo(348) || name == global::ez.fo(347))
				{
					fmt = PrivateKeyFormat.OpenSsh;
					return null;
				}

				// Several accepted spellings collapse to one name that is passed on to the
				// encryption.
				if (name == global::ez.fo(323) || name == global::ez.fo(373) || name == global::ez.fo(370))
				{
					fmt = PrivateKeyFormat.Base64Pkcs8;
					return global::ez.fo(370);
				}

				if (name == global::ez.fo(384) || name == global::ez.fo(408))
				{
					fmt = PrivateKeyFormat.Base64Pkcs8;
					return global::ez.fo(384);
				}

				if (name == global::ez.fo(365) || name == global::ez.fo(388))
				{
					fmt = PrivateKeyFormat.Base64Pkcs8;
					return global::ez.fo(365);
				}
			}

			throw new ArgumentException(global::ez.fo(16999), global::ez.fo(437));
		}
		#endregion

		/// <summary>Gets the public key as SSH blob representation.</summary>
		public byte[] xxkzm()
		{
			return tdfwz().hvrti();
		}

		/// <summary>Exports the private key to DSAParameters.</summary>
		public DSAParameters xemvv()
		{
			return bdujn(true);
		}

		/// <summary>Exports the private key to RSAParameters.</summary>
		public RSAParameters ijvcs()
		{
			return ptjhs(true);
		}

		internal override DSAParameters bdujn(bool p0)
		{
			if ((object)hgadr != null)
				return hgadr.tyqxi(p0, true);

			if (ejpre.mpamx != AsymmetricKeyAlgorithmId.DSA)
				throw new CryptographicException(global::ez.fo(417));

			try
			{
				// With p0 false, only the public part is produced by the line after the try block;
				// errors there are not wrapped.
				if (p0)
				{
					return ejpre.qiehj().eytnh();
				}
			}
			catch (CryptographicException e)
			{
				// Failures during the private export are rewrapped with a fixed message, keeping
				// the original as the inner exception.
				throw new CryptographicException(global::ez.fo(464), e);
			}

			return ejpre.kmeel().jhphr();
		}

		internal override RSAParameters ptjhs(bool p0)
		{
			if ((object)hgadr != null)
				return hgadr.ptriz(p0, true);

			// A key built only from a certificate has no algorithm object, but that case already
			// returned above, so reaching this check without one is an invalid state.
			if (ejpre == null)
				throw new InvalidOperationException(global::ez.fo(505));

			if (ejpre.mpamx != AsymmetricKeyAlgorithmId.RSA)
				throw new CryptographicException(global::ez.fo(63));

			try
			{
				if (p0)
				{
					return ejpre.qiehj().oitwf();
				}
			}
			catch (CryptographicException e)
			{
				throw new CryptographicException(global::ez.fo(464), e);
			}

			return ejpre.kmeel().mrdvg();
		}

		internal byte[] trsro(byte[] data, string signatureType, bool convertSignature)
		{
			if (data == null)
				throw new ArgumentNullException(global::ez.fo(75));

			HashingAlgorithmId hashId = jbkya(signatureType);

			// The hash is chosen from the signature type name; an unknown name fails before any
			// signing starts.
			if (hashId == HashingAlgorithmId.None)
				throw qvteg.wgwdj(global::ez.fo(115), signatureType, global::ez.fo(98));

			var sign = new nnjkm();
			sign.tjwks = true;
			// Signatures are requested in the fixed-length IEEE P1363 layout, which the per-family
			// steps below then convert to the SSH form where needed.
			sign.jxmpa = SignatureFormat.Ieee_P1363;
			sign.pkriz = hashId;

			byte[] signature;

			if (signatureType == global::ez.fo(10829)
				|| signatureType == global::ez.fo(10900)
				|| signatureType == global::ez.fo(10905)
				|| signatureType == global::ez.fo(10877))
			{
				if (ejpre == null)
					throw UnsupportedSignatureType();

				signature = ejpre.qyzcw(data, sign);
				// The conversion runs only when the caller asks for it, so callers get either the
				// raw or the converted signature.
				if (convertSignature)
					signature = xkxid.ykwqk(signature);
			}
			else if (signatureType == global::ez.fo(10869))
			{
				if (ejpre == null)
					throw UnsupportedSignatureType();

				signature = ejpre.qyzcw(data, sign);
			}
			else if (signatureType == global::ez.fo(13742)
				|| signatureType == global::ez.fo(13786)
				|| signatureType == global::ez.fo(13814)
				|| signatureType == global::ez.fo(13794))
			{
				if (ejpre == null)
					throw UnsupportedSignatureType();

				signature = ejpre.qyzcw(data, sign);
				// The signature is re-encoded using a value taken from the key, so the encoding
				// depends on the key, not only the signature bytes.
				signature = opjxp.uxmyd(signature, ejpre.wvohh());
			}
			else if (signatureType == global::ez.fo(13641)
				|| signatureType == global::ez.fo(13676)
				|| signatureType == global::ez.fo(13703))
			{
				// This branch calls the certificate directly without checking it for null, unlike
				// the other certificate branches.
				signature = hgadr.tfzhb(data, sign);
				signature = opjxp.uxmyd(signature, hgadr.mvrnr());
				// The name written into the blob drops a prefix whose length is fixed, so the blob
				// names the plain algorithm instead of the certificate type.
				signatureType = signatureType.Substring(global::ez.fo(134).Length);
			}
			else if (signatureType == global::ez.fo(13754))
			{
				if (ejpre == null)
					throw UnsupportedSignatureType();

				// This algorithm signs the data directly, without the signing options built above.
				signature = ejpre.skury(data);
			}
			else if (signatureType == global::ez.fo(13596))
			{
				if (hgadr == null)
					throw UnsupportedSignatureType();

				signature = hgadr.tfzhb(data, sign);
				signatureType = signatureType.Substring(global::ez.fo(134).Length);
			}
			else if (signatureType == global::ez.fo(13626)
				|| signatureType == global::ez.fo(13610)
				|| signatureType == global::ez.fo(13578))
			{
				if (hgadr == null)
					throw UnsupportedSignatureType();

				signature = hgadr.tfzhb(data, sign);
			}
			else
			{
				throw UnsupportedSignatureType();
			}

			// Signature:
			fcuop sb = new fcuop(tebdo.bjyco);
			// The blob is the signature type name followed by the signature bytes, in that order.
			zqqlw.qoayb(sb, signatureType);   // signature format
			zqqlw.lfpdv(sb, signature, false);// signature data

			return sb.ToArray();
		}

		private static CryptographicException UnsupportedSignatureType()
		{
			return new CryptographicException(global::ez.fo(142));
		}

		#region Properties

		/// <summary>
		/// Gets the certificate of the public key.
		/// </summary>
		public fdvhq ombvu
		{
			get { return hgadr; }
		}

		internal override bool yhlyf
		{
			get { return (object)hgadr != null; }
		}

		internal override byte[] xdbzm()
		{
			return wmntn();
		}
		#endregion

		byte[] djtci.xbnqb(byte[] p0, string p1, bool p2) { return trsro(p0, p1, p2); }
		byte[] djtci.jegqo() { return wtfmg(); }

		SshHostKeyAlgorithm djtci.kvcez { get { return karyq; } }
		int djtci.htinj { get { return nrfqq; } }
		fdvhq djtci.owzyh { get { return ombvu; } }
		kbszi djtci.saoui { get { return yrtby; } }
		byte[] djtci.lsucl(string p0) { return hijly(p0); }
		/// <summary>
		/// This key always reports false here, whatever it was loaded from.
		/// </summary>
		bool djtci.xlzct { get { return false; } }
	}
}
