using System.ComponentModel;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Certificates;

using ubalp;
using Rebex.IO;
using kbjuq = Rebex.Net.SshPublicKey;
using ddljh = xaaom.IHostKey;
using yrmej = przdo.vvfjp;
using vthjg = Rebex.Security.Certificates.CertificateChain;
using leuqr = Rebex.Security.Cryptography.AsymmetricKeyAlgorithm;
using njywk = Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo;
using qrlap = Rebex.Net.SshFingerprint;
using ftmrs = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat;
using vujzd = przdo.SignatureParameters;
using xvygc = przdo.dyuiq;

namespace Rebex.Net
{
	/// <summary>SSH private key.</summary>
	public class SshPrivateKey : kbjuq, ddljh
	{
		#region Static methods
		/// <summary>Generates a new RSA key. Its length is 2048 bits.</summary>
		public static SshPrivateKey Generate()
		{
			return Generate(SshHostKeyAlgorithm.RSA, 2048);
		}

		/// <summary>Generates a new key of given type. Key length will be set by default according to the algorithm type.</summary>
		/// <param name="algorithm">A host key algorithm to use.</param>
		/// <returns>Generated key pair.</returns>
		public static SshPrivateKey Generate(SshHostKeyAlgorithm algorithm)
		{
			return Generate(algorithm, 0);
		}

		/// <summary>Generates a new key of given type. Key length can be set in bits.</summary>
		/// <param name="hostKeyAlgorithm">Type of the key to be generated.</param> 
		/// <param name="len">Host key length if applicable. Value 0 indicates key length by default.</param>
		/// <returns>Generated key pair.</returns>
		public static SshPrivateKey Generate(SshHostKeyAlgorithm hostKeyAlgorithm, int len)
		{
			AsymmetricKeyAlgorithmId id;
			string nistECAlgorithmId;

			// The curves' OIDs come from the plain table Rebex.Oids.
			switch (hostKeyAlgorithm)
			{
				case SshHostKeyAlgorithm.RSA: id = AsymmetricKeyAlgorithmId.RSA; nistECAlgorithmId = null; break;

				case SshHostKeyAlgorithm.DSS: id = AsymmetricKeyAlgorithmId.DSA; nistECAlgorithmId = null; break;

				case SshHostKeyAlgorithm.ED25519: id = AsymmetricKeyAlgorithmId.EdDsa; nistECAlgorithmId = Oids.Ed25519; break;
						
				case SshHostKeyAlgorithm.ECDsaNistP256: id = AsymmetricKeyAlgorithmId.ECDsa; nistECAlgorithmId = Oids.NistP256; break;
				
				case SshHostKeyAlgorithm.ECDsaNistP384: id = AsymmetricKeyAlgorithmId.ECDsa; nistECAlgorithmId = Oids.NistP384; break;
				
				case SshHostKeyAlgorithm.ECDsaNistP521: id = AsymmetricKeyAlgorithmId.ECDsa; nistECAlgorithmId = Oids.NistP521; break;
				
				case SshHostKeyAlgorithm.ECDsaSecp256k1: id = AsymmetricKeyAlgorithmId.ECDsa; nistECAlgorithmId = Oids.Secp256K1; break;

				default: throw new CryptographicException(go.hd(13705));
			}

			// A generated key keeps no public-key object; its material lives in asymmetricKey, and
			// its algorithm name comes from the base class's table, which KeyAlgorithm reads.
			var key = new SshPrivateKey { asymmetricKey = new leuqr() };
			// A length of 0 lets GenerateKey pick the default length for the algorithm.
			key.asymmetricKey.GenerateKey(id, nistECAlgorithmId, len);
			key.KeyAlgorithmName = key.ConvertPublicKeyInfo(key.asymmetricKey);

			return key;
		}

		/// <summary>Creates new key from serialized private key blob.</summary>
		/// <param name="privateKeyBlob">A private key blob to be created from.</param>
		/// <returns>Created private key.</returns>
		public static SshPrivateKey FromPrivateKeyInfo(njywk privateKeyBlob)
		{
			if (privateKeyBlob == null)
				throw new ArgumentNullException(go.hd(13813));

			// The key is built before its name is taken, so a blob with an unknown algorithm still
			// throws from ConvertPublicKeyInfo rather than returning a key.
			var key = new SshPrivateKey { asymmetricKey = new leuqr() };
			key.asymmetricKey.ImportKey(privateKeyBlob);
			key.KeyAlgorithmName = key.ConvertPublicKeyInfo(key.asymmetricKey);
			key.Comment = privateKeyBlob.Comment;

			return key;
		}

		/// <summary>Initializes a new instance of the <b>SshPrivateKey</b> class from .NET <See cref="RSAParameters"/>.</summary>
		/// <param name="parameters">.NET <See cref="RSAParameters"/>.</param>
		/// <returns>The <b>SshPrivateKey</b> object that was created.</returns>
		public static SshPrivateKey CreateFrom(RSAParameters parameters)
		{
			// Every private RSA component is required; parameters with only the public part are
			// rejected.
			if (parameters.Modulus != null && parameters.Exponent != null && parameters.D != null 
                && parameters.P != null && parameters.Q != null && parameters.DP != null 
                && parameters.DQ != null && parameters.InverseQ != null)
			{
				SshPrivateKey key = new SshPrivateKey { asymmetricKey = new leuqr() };
				key.asymmetricKey.ImportKey(parameters);

				key.KeyAlgorithmName = key.ConvertPublicKeyInfo(key.asymmetricKey);

				return key;
			}
			throw new CryptographicException(go.hd(13774));
		}

		/// <summary>Initializes a new instance of the <b>SshPrivateKey</b> class from .NET <See cref="DSAParameters"/>.</summary>
		/// <param name="parameters">.NET <See cref="DSAParameters"/>.</param>
		/// <returns>The <b>SshPrivateKey</b> object that was created.</returns>
		public static SshPrivateKey CreateFrom(DSAParameters parameters)
		{
			// X is required so that public-only DSA parameters are rejected.
			if (parameters.P != null && parameters.Q != null && parameters.G != null && parameters.X != null)
			{
				var key = new SshPrivateKey { asymmetricKey = new leuqr() };
				key.asymmetricKey.ImportKey(parameters);

				key.KeyAlgorithmName = key.ConvertPublicKeyInfo(key.asymmetricKey);

				return key;
			}
			throw new CryptographicException(go.hd(13774));
		}
		#endregion

		#region Constructors
		private SshPrivateKey()
		{ }

		/// <summary>Creates an instance of the <see cref="SshPrivateKey"/> class from specified SSH public key.</summary>
		/// <param name="key">An SSH public key.</param>
		public SshPrivateKey(yrmej key)
		{
			if (key == null)
				throw new ArgumentNullException(go.hd(13355));

			certificate = key;
			certificateChain = vthjg.BuildFrom(key);
			KeyAlgorithmName = kbjuq.GetKeyAlgorithmName(key);
			Comment = certificate.wkjrn();
		}

		/// <summary>Creates an instance of the <see cref="SshPrivateKey"/> class from specified SSH certificate.</summary>
		/// <param name="cert">An SSH certificate.</param>
		public SshPrivateKey(vthjg cert)
		{
			if (cert == null)
				throw new ArgumentNullException(go.hd(13375));

			// A certificate with no public key cannot supply the algorithm name or the signer, so
			// it is rejected here.
			var publicKey = cert.LeafCertificate ?? throw new InvalidOperationException(go.hd(13365));

			certificate = publicKey;
			certificateChain = cert;
			KeyAlgorithmName = kbjuq.GetKeyAlgorithmName(publicKey);
			Comment = certificate.wkjrn();
		}


		/// <summary>Creates an instance of the <b>SshPrivateKey</b> class from specified key file.</summary>
		/// <param name="keyFile">The name of the file with the key.</param>
		/// <param name="passphrase">The passphrase that protects the key.</param>
		public SshPrivateKey(string keyFile, string passphrase = null)
		{
            if (keyFile == null)
                throw new ArgumentNullException(go.hd(13336));

            // The stream from File.OpenRead is closed twice, by Init and by the using block.
            using (var stream = File.OpenRead(keyFile))
            {
                Init(stream, passphrase);
            }
		}

        /// <summary>Creates an instance of the <see cref="SshPrivateKey"/> class from the key in the specified stream.</summary>
        /// <param name="stream">The stream containing encoded asymmetric private key.</param>
        /// <param name="passphrase">The passphrase that protects the key.</param>
        public SshPrivateKey(Stream stream, string passphrase = null)
        {
            if (stream == null)
                throw new ArgumentNullException(go.hd(13335));

            // The whole key must fit in this buffer; reads go on until the stream ends or the
            // buffer is full.
            var buffer = new byte[32767];
            int bcount = stream.ReadAtLeast(buffer, buffer.Length, false);

            // A read that fills the buffer is rejected, because it cannot be told apart from a
            // truncated key; the largest accepted input is 32766 bytes.
            if (bcount >= 32767)
                throw new CryptographicException(go.hd(13421));

            // The caller's stream is only read, never closed, here; Init closes this private copy
            // instead.
            stream = new MemoryStream(buffer, 0, bcount, false, false);
            Init(stream, passphrase);
        }

		/// <summary>Creates an instance of the <see cref="SshPrivateKey"/> class from a byte array containing a private key.</summary>
		/// <param name="buffer">The byte array containing encoded private key.</param>
        /// <param name="passphrase">The passphrase that protects the key.</param>
        public SshPrivateKey(byte[] buffer, string passphrase = null)
		{
			if (buffer == null)
				throw new ArgumentNullException(go.hd(13336));

			Init(new MemoryStream(buffer, 0, buffer.Length, false, false), passphrase);
		}

		/// <summary>Creates an instance of the <see cref="SshPrivateKey"/> class from private key data, contained in specified <b>AsymmetricAlgorithm</b>.</summary>
		/// <param name="algorithm">The algorithm containing the private key.</param>
		public SshPrivateKey(AsymmetricAlgorithm algorithm)
		{
			asymmetricKey = leuqr.Wrap(algorithm, false);
			KeyAlgorithmName = ConvertPublicKeyInfo(asymmetricKey);
		}

		/// <summary>Creates an instance of the <see cref="SshPrivateKey"/> class from specified asymmetric key.</summary>
		/// <param name="key">The algorithm containing the private key.</param>
		public SshPrivateKey(leuqr key)
		{
			if (key == null)
				throw new ArgumentNullException(go.hd(13439));

			asymmetricKey = key.Clone();
			KeyAlgorithmName = ConvertPublicKeyInfo(asymmetricKey);
		}

		/// <summary>
		/// Decodes the key from the stream, detects the algorithm name and keeps the comment; the
		/// stream is always closed, even when decoding or detection throws.
		/// </summary>
		private void Init(Stream stream, string passphrase)
		{
			try
			{
				var decoder = new njywk();

				decoder.Load(stream, passphrase);

                asymmetricKey = new leuqr();
				asymmetricKey.ImportKey(decoder);
				// The name comes from the base class's table, which KeyAlgorithm reads.
				KeyAlgorithmName = ConvertPublicKeyInfo(asymmetricKey);

                Comment = decoder.Comment;
            }
			finally
			{
				stream.Close();
			}
		}

        /// <summary>
        /// Maps the algorithm identifier of the decoded key to the SSH algorithm name kept in
        /// KeyAlgorithmName, and throws for anything unrecognised. Not called: its names are
        /// hidden strings, which the base class's table (ConvertPublicKeyInfo) does not hold.
        /// </summary>
        private void DetectAlgorithm(njywk keyInfo)
        {
            // A missing algorithm block yields a null identifier, which matches none of the
            // branches and ends in the final throw.
            string oid = keyInfo.KeyAlgorithm?.Oid;

            if (oid == go.hd(13425))
                KeyAlgorithmName = go.hd(6147);
            else if (oid == go.hd(13404))
                KeyAlgorithmName = go.hd(6171);
            else if (oid == go.hd(2681))
                KeyAlgorithmName = go.hd(569);
            else if (oid == go.hd(13496))
                KeyAlgorithmName = go.hd(525);
            else if (oid == go.hd(13444))
                KeyAlgorithmName = go.hd(537);
            else if (oid == go.hd(13456))
                KeyAlgorithmName = go.hd(613);
            else if (oid == go.hd(888))
                KeyAlgorithmName = go.hd(625);
            else if (oid == go.hd(13486))
            {
                string curveOid = zavld.GetCurveOid(keyInfo);

                if (curveOid == go.hd(778))
                    KeyAlgorithmName = go.hd(525);
                else if (curveOid == go.hd(790))
                    KeyAlgorithmName = go.hd(537);
                else if (curveOid == go.hd(869))
                    KeyAlgorithmName = go.hd(613);
                else if (curveOid == go.hd(888))
                    KeyAlgorithmName = go.hd(625);
                else
                    throw new CryptographicException(go.hd(13564));
            }
            else
                throw new CryptographicException(StringUtil.Format(go.hd(13513), keyInfo.KeyAlgorithm.Oid));
        }
        #endregion
        #region General methods

        /// <summary>Returns the private key info of this key.</summary>
        public njywk GetPrivateKeyInfo()
        {
            // When a public-key object is held, the key info comes from it and the name check
            // below is skipped.
            if (certificate != null)
            {
                return njywk.Decode(przdo.qiytt.dznqq(certificate.eqzje(true)));
            }

            // Only the names of a plain key kind (RSA, DSS, Ed25519, ECDSA), as the base class's
            // table gives them, are accepted; a name set in some other way ends in the throw below.
            SshHostKeyAlgorithm algorithm = KeyAlgorithm;
            if (algorithm != SshHostKeyAlgorithm.None && algorithm != SshHostKeyAlgorithm.Certificate)
            {
                njywk keyInfo = asymmetricKey.GetPrivateKey();
                // The comment is copied onto the key info each time, so the saved output carries
                // the comment the key was loaded with.
                keyInfo.Comment = Comment;
                return keyInfo;
            }

            throw new InvalidOperationException(go.hd(14120));
        }

		/// <summary>Serializes the private key to a stream in specified format. The stream content can be used by OpenSSH and compatible applications.</summary>
		/// <param name="stream">Stream to save private key to.</param>
		/// <param name="passphrase">Passphrase that will protect the private key.</param>
		/// <param name="format">The format of the output.</param>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		[Obsolete("This method has been deprecated. Please use Save(Stream, string, SshPrivateKeyFormat) instead.", false)]
		public void Save(Stream stream, string passphrase, object format)
		{
			if (stream == null)
				throw new ArgumentNullException(go.hd(14129));

			PrivateKeyFormat internalFormat;
			string cipher = ParseFormat(format, out internalFormat);

			njywk key = GetPrivateKeyInfo();

			if (internalFormat == PrivateKeyFormat.Base64Pkcs8)
				key.SaveEncrypted(stream, passphrase, new xvygc(cipher));
			else
				key.Save(stream, passphrase, internalFormat);
		}

		/// <summary>Serializes the private key to a file in specified format. The file content can be used by OpenSSH and compatible applications.</summary>
		/// <param name="path">File to save private key to.</param>
		/// <param name="passphrase">Passphrase that will protect the private key.</param>
		/// <param name="format">The format of the output.</param>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		[Obsolete("This method has been deprecated. Please use Save(string, string, SshPrivateKeyFormat) instead.", false)]
		public void Save(string path, string passphrase, object format)
		{
			if (path == null)
				throw new ArgumentNullException(go.hd(13336));

			Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat internalFormat;
			string cipher = ParseFormat(format, out internalFormat);
			njywk key = GetPrivateKeyInfo();

			Stream stream = File.Create(path);

			try
			{
				if (internalFormat == PrivateKeyFormat.Base64Pkcs8)
					key.SaveEncrypted(stream, passphrase, new xvygc(cipher));
				else
					key.Save(stream, passphrase, internalFormat);
			}
			finally
			{
				stream?.Dispose();
			}
		}

		/// <summary>Serializes the private key to a stream in specified format. The stream content can be used by OpenSSH and compatible applications.</summary>
		/// <param name="stream">Stream to save private key to.</param>
		/// <param name="passphrase">Passphrase that will protect the private key.</param>
		/// <param name="format">The format of the output.</param>
		public void Save(Stream stream, string passphrase, ftmrs format)
		{
			if (stream == null)
				throw new ArgumentNullException(go.hd(14129));

			GetPrivateKeyInfo().Save(stream, passphrase, format);
		}

		/// <summary>Serializes the private key to a file in specified format. The file content can be used by OpenSSH and compatible applications.</summary>
		/// <param name="path">File to save private key to.</param>
		/// <param name="passphrase">Passphrase that will protect the private key.</param>
		/// <param name="format">The format of the output.</param>
		public void Save(string path, string passphrase, ftmrs format)
		{
			if (path == null)
				throw new ArgumentNullException(go.hd(13336));

			Stream stream = File.Create(path);

			try
			{
				Save(stream, passphrase, format);
			}
			finally
			{
				stream?.Dispose();
			}
		}

		private static string ParseFormat(object format, out Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat internalFormat)
		{
			// A null format gives the same result as the default used for TripleDES types.
			if (format == null)
				format = go.hd(14094);

			// A cipher type is turned into its format name; a type that is none of these three
			// falls through and is rejected below.
			if (format is Type)
			{
				var type = (Type)format;
				if (type.IsSubclassOf(typeof(DES)))
					format = go.hd(14085);
				else if (type.IsSubclassOf(typeof(TripleDES)))
					format = go.hd(14094);
				else if (type.IsSubclassOf(typeof(RC2)))
					format = go.hd(14081);
			}

			var value = format as string;
			if (value != null)
			{
				// Names are matched without regard to case, using the invariant culture so the
				// result does not depend on the current locale.
				value = value.ToLower(System.Globalization.CultureInfo.InvariantCulture);
			}

			if (value == go.hd(14109))
			{
				internalFormat = PrivateKeyFormat.Putty;
				return null;
			}

			if (value == go.hd(14107) || value == go.hd(14096))
			{
				internalFormat = PrivateKeyFormat.OpenSsh;
				return null;
			}

			// Several names map to PKCS #8 with one cipher each; the returned cipher name is the
			// one passed to SaveEncrypted.
			if (value == go.hd(14184) || value == go.hd(14178) || value == go.hd(14201))
			{
				internalFormat = PrivateKeyFormat.Base64Pkcs8;
				return go.hd(14201);
			}

			if (value == go.hd(14255) || value == go.hd(14167))
			{
				internalFormat = PrivateKeyFormat.Base64Pkcs8;
				return go.hd(14255);
			}

			if (value == go.hd(14154) || value == go.hd(14163))
			{
				internalFormat = PrivateKeyFormat.Base64Pkcs8;
				return go.hd(14154);
			}

			throw new ArgumentException(go.hd(30366), go.hd(14242));
		}

		/// <summary>Returns serialized private key.</summary>
		/// <returns>An array of <see cref="T:System.Byte"/> containing the private key.</returns>
		public byte[] GetPrivateKey()
		{
			return GetPrivateKeyInfo().Encode();
		}

		/// <summary>Converts the private key to .NET <See cref="DSAParameters"/>.</summary>
		/// <returns><see cref="DSAParameters"/> that were created.</returns>
		public DSAParameters GetDSAParameters()
		{
			return GetDSAParameters(true);
		}

		/// <summary>Converts the private key to .NET <See cref="RSAParameters"/>.</summary>
		/// <returns><see cref="RSAParameters"/> that were created.</returns>
		public RSAParameters GetRSAParameters()
		{
			return GetRSAParameters(true);
		}

		internal override DSAParameters GetDSAParameters(bool usePrivateKey)
		{
			if (certificate != null)
				return certificate.eydal(usePrivateKey, true);

			// The algorithm is checked before the try block, so a non-DSA key throws this error
			// and not the wrapped one.
			if (asymmetricKey.Algorithm != AsymmetricKeyAlgorithmId.DSA)
				throw new CryptographicException(go.hd(14222));

			try
			{
				// With usePrivateKey false, only the public parameters are returned.
				if (usePrivateKey)
				{
					return asymmetricKey.GetPrivateKey().GetDSAParameters();
				}
			}
			catch (CryptographicException ex)
			{
				throw new CryptographicException(go.hd(14239), ex);
			}

			return asymmetricKey.GetPublicKey().GetDSAParameters();
		}

		internal override RSAParameters GetRSAParameters(bool usePrivateKey)
		{
			if (certificate != null)
				return certificate.boyqs(usePrivateKey, true);

			// Unlike the DSA path, a missing asymmetricKey is reported here with its own error before its
			// algorithm is read.
			if (asymmetricKey == null)
				throw new InvalidOperationException(go.hd(14326));

			if (asymmetricKey.Algorithm != AsymmetricKeyAlgorithmId.RSA)
				throw new CryptographicException(go.hd(13876));

			try
			{
				if (usePrivateKey)
				{
					return asymmetricKey.GetPrivateKey().GetRSAParameters();
				}
			}
			catch (CryptographicException ex)
			{
				throw new CryptographicException(go.hd(14239), ex);
			}

			return asymmetricKey.GetPublicKey().GetRSAParameters();
		}

		/// <summary>This method always throws <b>NotImplementedException</b>.</summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		[Obsolete("This method is no longer supported.", true)]
		public byte[] SignHash(byte[] hash, SignatureHashAlgorithm hashAlgorithm)
		{
			throw new NotImplementedException(go.hd(13828));
		}

		/// <summary>
		/// Signs a digest for SSH authentication and returns it framed as the algorithm name
		/// followed by the signature bytes.
		/// </summary>
		internal byte[] SignDigest(byte[] digest, string hostKeyAlgorithm, bool convert)
		{
			if (digest == null)
				throw new ArgumentNullException(go.hd(13920));

			// The hash is chosen by the requested algorithm name, so one RSA key can sign under
			// several names with different hashes.
			HashingAlgorithmId hashAlgorithmId = kbjuq.GetHashingAlgorithm(hostKeyAlgorithm);

			// A default hash id means the name is not known to the mapping, and it is rejected
			// before any key is touched.
			if (hashAlgorithmId == default(HashingAlgorithmId))
				throw vbvzl.CreateArgumentException(go.hd(13944), hostKeyAlgorithm, go.hd(13897));

			var algorithm = new vujzd();
			algorithm.HashInput = true;
			algorithm.Format = SignatureFormat.Raw;
			algorithm.HashAlgorithm = hashAlgorithmId;

			byte[] signatureBytes;

			// These names sign with the RSA key in asymmetricKey; only they honour the convert flag.
			if (hostKeyAlgorithm == go.hd(6147) || hostKeyAlgorithm == go.hd(6264)
				|| hostKeyAlgorithm == go.hd(6223) || hostKeyAlgorithm == go.hd(6163))
			{
				if (asymmetricKey == null)
					throw new CryptographicException(go.hd(13989));

				signatureBytes = asymmetricKey.SignHash(digest, algorithm);
				if (convert)
					signatureBytes = fqjyq.ToBase64Bytes(signatureBytes);
			}
			else if (hostKeyAlgorithm == go.hd(6171))
			{
				if (asymmetricKey == null)
					throw new CryptographicException(go.hd(13989));

				signatureBytes = asymmetricKey.SignHash(digest, algorithm);
			}
			else if (hostKeyAlgorithm == go.hd(525) || hostKeyAlgorithm == go.hd(537)
				|| hostKeyAlgorithm == go.hd(613) || hostKeyAlgorithm == go.hd(625))
			{
				if (asymmetricKey == null)
					throw new CryptographicException(go.hd(13989));

				signatureBytes = asymmetricKey.SignHash(digest, algorithm);
				signatureBytes = ttxer.EncodeSignature(signatureBytes, asymmetricKey.KeySize);
			}
			else if (hostKeyAlgorithm == go.hd(1006) || hostKeyAlgorithm == go.hd(1011) || hostKeyAlgorithm == go.hd(980))
			{
				signatureBytes = certificate.hykky(digest, algorithm);
				signatureBytes = ttxer.EncodeSignature(signatureBytes, certificate.gbeoe());
				// The prefix is cut after signing, so the hash above is still chosen from the full
				// name.
				hostKeyAlgorithm = hostKeyAlgorithm.Substring(go.hd(13997).Length);
			}
			else if (hostKeyAlgorithm == go.hd(569))
			{
				if (asymmetricKey == null)
					throw new CryptographicException(go.hd(13989));

				signatureBytes = asymmetricKey.SignMessage(digest);
			}
			else if (hostKeyAlgorithm == go.hd(835))
			{
				if (certificate == null)
					throw new CryptographicException(go.hd(13989));

				signatureBytes = certificate.hykky(digest, algorithm);
				// As above, the name written into the blob is the shortened one.
				hostKeyAlgorithm = hostKeyAlgorithm.Substring(go.hd(13997).Length);
			}
			else if (hostKeyAlgorithm == go.hd(953) || hostKeyAlgorithm == go.hd(937) || hostKeyAlgorithm == go.hd(905))
			{
				if (certificate == null)
					throw new CryptographicException(go.hd(13989));

				signatureBytes = certificate.hykky(digest, algorithm);
			}
			else
			{
				// Any other name, including one that belongs to a key kind this instance does not
				// hold, ends here.
				throw new CryptographicException(go.hd(13989));
			}

			// The name is written first and the signature second; the order must stay as it is.
			var writer = new PacketStream();
			writer.Write(hostKeyAlgorithm);
			writer.WriteBlock(signatureBytes);

			return writer.ToArray();
		}

		/// <summary>
		/// Signs data under an SSH signature name with this key, chosen by the key's own kind, and
		/// returns it framed as SignDigest frames it (written from its callers, 028's QZA and CFA).
		/// </summary>
		internal byte[] BD(byte[] data, string algorithmName, bool fips)
		{
			if (data == null)
				throw new ArgumentNullException(go.hd(13920));

			// The plain name table gives MD5 for a name it does not know.
			HashingAlgorithmId hashAlgorithmId = kbjuq.GetHashingAlgorithm(algorithmName);
			if (hashAlgorithmId == HashingAlgorithmId.MD5 || asymmetricKey == null)
				throw new CryptographicException(go.hd(13989));

			var algorithm = new vujzd();
			algorithm.HashInput = true;
			algorithm.Format = SignatureFormat.Raw;
			algorithm.HashAlgorithm = hashAlgorithmId;

			byte[] signatureBytes;
			switch (KeyAlgorithm)
			{
				case SshHostKeyAlgorithm.RSA:
				case SshHostKeyAlgorithm.DSS:
					signatureBytes = asymmetricKey.SignHash(data, algorithm);
					break;
				case SshHostKeyAlgorithm.ECDsaNistP256:
				case SshHostKeyAlgorithm.ECDsaNistP384:
				case SshHostKeyAlgorithm.ECDsaNistP521:
					signatureBytes = ttxer.EncodeSignature(asymmetricKey.SignHash(data, algorithm), asymmetricKey.KeySize);
					break;
				case SshHostKeyAlgorithm.ED25519:
					signatureBytes = asymmetricKey.SignMessage(data);
					break;
				default:
					throw new CryptographicException(go.hd(13989));
			}

			var writer = new PacketStream();
			writer.Write(algorithmName);
			writer.WriteBlock(signatureBytes);
			return writer.ToArray();
		}



		/// <summary>The public key that is part of this private key set. Read-only.</summary>
		public yrmej PublicKey
		{
			get { return certificate; }
		}
		#endregion
		#region Private methods

		/// <summary>
		/// True only when the key came from a public key or a certificate.
		/// </summary>
		internal override bool IsPrivateKey => certificate != null;

        internal override byte[] GetKeyData()
		{
			return EncodeSshPublicKey();
		}
		#endregion

		byte[] ddljh.Sign(byte[] digest, string hostKeyAlgorithm, bool convert)
		{
			return SignDigest(digest, hostKeyAlgorithm, convert);
		}

		byte[] ddljh.GetPublicKey()
		{
			return GetBytes();
		}

		SshHostKeyAlgorithm ddljh.KeyAlgorithm => KeyAlgorithm;
		int ddljh.KeySize => KeySize;
		yrmej ddljh.Certificate => PublicKey;
		qrlap ddljh.Fingerprint => Fingerprint;
		byte[] ddljh.GetEncodedKey(string algorithm) => GetCertificateBytes(algorithm);
		bool ddljh.CanSign => false;
		string ddljh.KeyAlgorithmId => KeyAlgorithmName;
	}
}
