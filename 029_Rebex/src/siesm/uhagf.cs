namespace siesm
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.IO;
	using Rebex;
	using Rebex.Net;
	using System.Security.Cryptography;
	using Rebex.Security.Certificates;
	using Rebex.Security.Cryptography.Pkcs;
	using Rebex.IO;
	using Rebex.Security.Cryptography;
	using PrivateKeyFormat = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat;

	/// <summary>
	/// A private key that can be used to authenticate SSH users
	/// (using the public key method) or to authenticate the server to the client.
	/// </summary>
	public class uhagf : vuqpl, gymye
	{
		#region " Generation "

		/// <summary>
		/// Generates a new RSA key pair with a key length of 2048 bits.
		/// </summary>
		/// <returns>New instance with the generated key in it.</returns>
		public static uhagf pjfdy()
		{
			return xoskm(SshHostKeyAlgorithm.RSA, 2048);
		}

		/// <summary>
		/// Generates a new key pair of the specified algorithm and with the default key length.
		/// </summary>
		/// <param name="algorithm">Specifies the key algorithm.</param>
		/// <returns>New instance with the generated key in it.</returns>
		/// <exception cref="T:System.Security.Cryptography.CryptographicException">There was a problem generating the key pair.</exception>
		public static uhagf emgus(SshHostKeyAlgorithm algorithm)
		{
			return xoskm(algorithm, 0);
		}

		/// <summary>
		/// Generates a new key pair of the specified algorithm and key length.
		/// </summary>
		/// <param name="algorithm">Specifies the key algorithm.</param>
		/// <param name="keyLength">
		/// Specifies the length of key to generate in bits. 0 can be specified
		/// to use the default length for the specified algorithm.
		/// </param>
		/// <returns>New instance with the generated key in it.</returns>
		/// <exception cref="T:System.Security.Cryptography.CryptographicException">
		/// The algorithm is not supported or there was a problem generating the key pair.
		/// </exception>
		public static uhagf xoskm(SshHostKeyAlgorithm algorithm, int keyLength)
		{
			AsymmetricKeyAlgorithmId keyAlgorithm;
			string curve;

			switch (algorithm)
			{
				case SshHostKeyAlgorithm.RSA:
					keyAlgorithm = AsymmetricKeyAlgorithmId.RSA;
					curve = null;
					break;
				case SshHostKeyAlgorithm.DSS:
					keyAlgorithm = AsymmetricKeyAlgorithmId.DSA;
					curve = null;
					break;
				case SshHostKeyAlgorithm.ED25519:
					keyAlgorithm = AsymmetricKeyAlgorithmId.EdDsa;
					curve = go.hd(16061);
					break;
				case SshHostKeyAlgorithm.ECDsaNistP256:
					keyAlgorithm = AsymmetricKeyAlgorithmId.ECDsa;
					curve = go.hd(13408);
					break;
				case SshHostKeyAlgorithm.ECDsaNistP384:
					keyAlgorithm = AsymmetricKeyAlgorithmId.ECDsa;
					curve = go.hd(14228);
					break;
				case SshHostKeyAlgorithm.ECDsaNistP521:
					keyAlgorithm = AsymmetricKeyAlgorithmId.ECDsa;
					curve = go.hd(14209);
					break;
				case SshHostKeyAlgorithm.ECDsaSecp256k1:
					keyAlgorithm = AsymmetricKeyAlgorithmId.ECDsa;
					curve = go.hd(14258);
					break;
				default:
					throw new CryptographicException(go.hd(493));
			}

			var result = new uhagf
			{
				pzhha = nmyrl.roqni(algorithm),
				lrrjp = new scvfw(),
			};

			result.lrrjp.kjzfm(keyAlgorithm, curve, keyLength);
			return result;
		}

		/// <summary>
		/// Creates a private key from an already parsed key.
		/// </summary>
		/// <param name="key">Parsed key, not <c>null</c>.</param>
		/// <returns>New instance wrapping the key.</returns>
		public static uhagf bjdce(bmzej key)
		{
			if (key == null)
				throw new ArgumentNullException(go.hd(305));

			var result = new uhagf
			{
				lrrjp = new scvfw(),
			};
			result.lrrjp.hkagi(key);
			result.ReadAlgorithmName(key);
			result.vejnn = key.rhbzc;
			return result;
		}

		/// <summary>
		/// Wraps existing RSA key pair parameters.
		/// </summary>
		/// <param name="parameters">RSA key pair parameters.</param>
		/// <returns>Wrapped key pair.</returns>
		public static uhagf mnvty(RSAParameters parameters)
		{
			if (parameters.Modulus == null ||
				parameters.Exponent == null ||
				parameters.D == null ||
				parameters.P == null ||
				parameters.Q == null ||
				parameters.DP == null ||
				parameters.DQ == null ||
				parameters.InverseQ == null)
				throw new CryptographicException(go.hd(300));

			var result = new uhagf
			{
				lrrjp = new scvfw(),
			};
			result.lrrjp.gxwzb(parameters);
			result.pzhha = go.hd(11419);
			return result;
		}

		/// <summary>
		/// Wraps existing DSA key pair parameters.
		/// </summary>
		/// <param name="parameters">DSA key pair parameters.</param>
		/// <returns>Wrapped key pair.</returns>
		public static uhagf wdqyi(DSAParameters parameters)
		{
			if (parameters.P == null ||
				parameters.Q == null ||
				parameters.G == null ||
				parameters.X == null)
				throw new CryptographicException(go.hd(300));

			var result = new uhagf
			{
				lrrjp = new scvfw(),
			};
			result.lrrjp.pbrgv(parameters);
			result.pzhha = go.hd(11411);
			return result;
		}

		#endregion

		#region " Loading "

		private uhagf()
		{
		}

		/// <summary>
		/// Initializes an instance from an existing public key.
		/// </summary>
		/// <param name="publicKey">Public key to use.</param>
		/// <exception cref="T:System.ArgumentNullException"><c>publicKey</c> is <c>null</c>.</exception>
		public uhagf(vaqat publicKey)
		{
			if (publicKey == null)
				throw new ArgumentNullException(go.hd(323));

			this.rbdah = publicKey;
			this.kwdql = emxuq.vwfwa(publicKey);
			this.pzhha = vuqpl.ageyu(publicKey);
			this.vejnn = this.rbdah.yzqyj();
		}

		/// <summary>
		/// Initializes an instance from an existing certificate.
		/// </summary>
		/// <param name="certificate">Certificate to use as the source of the public key.</param>
		/// <exception cref="T:System.ArgumentNullException"><c>certificate</c> is <c>null</c>.</exception>
		/// <exception cref="T:System.InvalidOperationException">Public key is not present in the certificate.</exception>
		public uhagf(emxuq certificate)
		{
			if (certificate == null)
				throw new ArgumentNullException(go.hd(383));

			var pk = certificate.jdfvc;
			if (pk == null)
				throw new InvalidOperationException(go.hd(369));

			this.rbdah = pk;
			this.kwdql = certificate;
			this.pzhha = vuqpl.ageyu(pk);
			this.vejnn = this.rbdah.yzqyj();
		}

		/// <summary>
		/// Loads a key pair from a file.
		/// </summary>
		/// <param name="path">Path to the private key file.</param>
		/// <param name="passPhrase">
		/// Passphrase used for encryption. Should be null if the key is unencrypted.
		/// </param>
		/// <exception cref="T:System.ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
		public uhagf(string path, string passPhrase = null)
		{
			if (path == null)
				throw new ArgumentNullException(go.hd(146));

			using (var stream = xkuef.ziakm(path))
			{
				this.LoadKey(stream, passPhrase);
			}
		}

		/// <summary>
		/// Loads a key pair from a binary stream.
		/// </summary>
		/// <param name="source">Binary stream containing the key pair.</param>
		/// <param name="passPhrase">
		/// Passphrase used for encryption. Should be null if the key is unencrypted.
		/// </param>
		/// <exception cref="T:System.ArgumentNullException"><c>source</c> is <c>null</c>.</exception>
		/// <exception cref="T:System.Security.Cryptography.CryptographicException">
		/// The stream is too long or does not contain a valid key.
		/// </exception>
		public uhagf(Stream source, string passPhrase = null)
		{
			if (source == null)
				throw new ArgumentNullException(go.hd(151));

			// The buffer holds 32767 bytes; reads go on until the stream ends or the buffer is
			// full.
			byte[] buffer = new byte[32767];
			int length = source.ReadAtLeast(buffer, buffer.Length, false);
			// A read that fills the whole buffer is treated as too long, because more data may
			// follow; accepted keys are therefore at most 32766 bytes.
			if (length >= 32767)
				throw new CryptographicException(go.hd(137));

			// The bytes read are wrapped in a read-only memory stream, so LoadKey closes only this
			// copy and the caller's stream stays open.
			source = new MemoryStream(buffer, 0, length, false, false);
			this.LoadKey(source, passPhrase);
		}

		/// <summary>
		/// Loads a key pair from an array of bytes.
		/// </summary>
		/// <param name="key">Specifies a binary blob to analyze, not <c>null</c>.</param>
		/// <param name="passPhrase">Passphrase used for encryption. Should be null if the key is unencrypted.</param>
		public uhagf(byte[] key, string passPhrase = null)
		{
			if (key == null)
				throw new ArgumentNullException(go.hd(146));

			LoadKey(new MemoryStream(key, 0, key.Length, false, false), passPhrase);
		}

		/// <summary>
		/// Initializes an instance from an existing <see cref="T:System.Security.Cryptography.AsymmetricAlgorithm"/>.
		/// </summary>
		/// <param name="key">Key to wrap.</param>
		public uhagf(AsymmetricAlgorithm key)
		{
			this.lrrjp = scvfw.yawpb(key, false);
			this.pzhha = gaoxm(this.lrrjp);
		}

		/// <summary>
		/// Initializes an instance from an existing key pair.
		/// </summary>
		/// <param name="keyPair">Key to wrap.</param>
		/// <exception cref="T:System.ArgumentNullException"><c>keyPair</c> is <c>null</c>.</exception>
		public uhagf(scvfw keyPair)
		{
			if (keyPair == null)
				throw new ArgumentNullException(go.hd(191));

			this.lrrjp = keyPair.jihso();
			this.pzhha = gaoxm(this.lrrjp);
		}

		#endregion

		#region " Loading (SecureShell) "

		/// <summary>
		/// Parses the key with the passphrase, sets the algorithm name from the public blob, then
		/// builds the key pair and copies the comment-like value rhbzc into vejnn. The source
		/// stream is always closed, even when parsing fails.
		/// </summary>
		private void LoadKey(Stream source, string passPhrase)
		{
			try
			{
				var key = new bmzej();
				key.aegic(source, passPhrase);
				// The algorithm name is read before the key pair is built, so an unsupported key
				// type throws before lrrjp is assigned.
				this.ReadAlgorithmName(key);
				this.lrrjp = new scvfw();
				this.lrrjp.hkagi(key);
				this.vejnn = key.rhbzc;
			}
			finally
			{
				source.Close();
			}
		}

		/// <summary>
		/// Maps the algorithm identifier of the public blob to the name stored in pzhha. For
		/// identifier go.hd(204) the name depends on the curve read from the blob, and an unknown
		/// curve throws. Any other unknown identifier throws with the identifier in the message.
		/// </summary>
		private void ReadAlgorithmName(bmzej pub)
		{
			aslyt publicBlob = pub.ittbh;
			string id = publicBlob.zuybc.vfzfu;

			if (id == go.hd(181))
			{
				this.pzhha = go.hd(11419);
				return;
			}

			if (id == go.hd(222))
			{
				this.pzhha = go.hd(11411);
				return;
			}

			if (id == go.hd(16061))
			{
				this.pzhha = go.hd(14205);
				return;
			}

			if (id == go.hd(242))
			{
				this.pzhha = go.hd(14185);
				return;
			}

			if (id == go.hd(230))
			{
				this.pzhha = go.hd(13981);
				return;
			}

			if (id == go.hd(10))
			{
				this.pzhha = go.hd(13953);
				return;
			}

			if (id == go.hd(14258))
			{
				this.pzhha = go.hd(14005);
				return;
			}

			// This branch covers identifiers that do not name the curve themselves, so the curve
			// is read from the blob and mapped onto the same names as the curve-specific
			// identifiers above.
			if (id == go.hd(204))
			{
				var curve = wccmh.zzklj(publicBlob);
				if (curve == go.hd(13408))
				{
					this.pzhha = go.hd(14185);
					return;
				}

				if (curve == go.hd(14228))
				{
					this.pzhha = go.hd(13981);
					return;
				}

				if (curve == go.hd(14209))
				{
					this.pzhha = go.hd(13953);
					return;
				}

				if (curve == go.hd(14258))
				{
					this.pzhha = go.hd(14005);
					return;
				}

				throw new CryptographicException(go.hd(62));
			}

			throw new CryptographicException(aqkxe.dwwxa(go.hd(45), publicBlob.zuybc.vfzfu));
		}

		#endregion

		/// <summary>
		/// Gets the public and private key data of this private key.
		/// </summary>
		/// <returns>Key data.</returns>
		/// <exception cref="T:System.InvalidOperationException">The key algorithm is not supported.</exception>
		public bmzej ihlcc()
		{
			// When a certificate is held, its own key data is returned and pzhha is not checked.
			if (this.rbdah != null)
				return this.rbdah.raclz(true);

			string pub = this.pzhha;
			// Only these seven algorithm names can be exported; any other name throws before the
			// key pair is touched.
			if (pub != go.hd(11419) &&
				pub != go.hd(11411) &&
				pub != go.hd(14205) &&
				pub != go.hd(14005) &&
				pub != go.hd(14185) &&
				pub != go.hd(13981) &&
				pub != go.hd(13953))
				throw new InvalidOperationException(go.hd(66));

			bmzej pk = this.lrrjp.bokbv();
			// Exported key data does not carry the vejnn value by itself, so it is copied in here
			// and survives a save and reload.
			pk.rhbzc = this.vejnn;
			return pk;
		}

		#region " Saving "

		/// <summary>
		/// Saves a private key to the specified binary stream using a legacy format specification.
		/// </summary>
		/// <param name="destination">Specifies a <see cref="T:System.IO.Stream"/> to write the private key to.</param>
		/// <param name="passPhrase">Specifies a passphrase that protects the private key.</param>
		/// <param name="format">Specifies the output format or encryption algorithm.</param>
		/// <exception cref="T:System.ArgumentNullException"><c>destination</c> is <c>null</c>.</exception>
		[Browsable(false)]
		[Obsolete("This method has been deprecated. Please use Save(Stream, string, SshPrivateKeyFormat) instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void kflsh(Stream destination, string passPhrase, object format)
		{
			if (destination == null)
				throw new ArgumentNullException(go.hd(117));

			PrivateKeyFormat keyFormat;
			string encryption = ParseLegacyFormat(format, out keyFormat);
			bmzej key = this.ihlcc();

			// Only the PKCS#8 format takes the encryption algorithm name; Putty and OpenSSH
			// formats ignore it, because ParseLegacyFormat returns null for them.
			if (keyFormat == PrivateKeyFormat.Base64Pkcs8)
			{
				key.mfxcm(destination, passPhrase, new dohre(encryption));
				return;
			}

			key.cozuv(destination, passPhrase, keyFormat);
		}

		/// <summary>
		/// Saves a private key to the specified file using a legacy format specification.
		/// </summary>
		/// <param name="path">Specifies path to the file to write the private key to.</param>
		/// <param name="passPhrase">Specifies a passphrase that protects the private key.</param>
		/// <param name="format">Specifies the output format or encryption algorithm.</param>
		/// <exception cref="T:System.ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method has been deprecated. Please use Save(string, string, SshPrivateKeyFormat) instead.", false)]
		[Browsable(false)]
		public void oxxol(string path, string passPhrase, object format)
		{
			if (path == null)
				throw new ArgumentNullException(go.hd(146));

			PrivateKeyFormat keyFormat;
			string encryption = ParseLegacyFormat(format, out keyFormat);
			bmzej key = this.ihlcc();

			// The file is created before the format is checked, but the format was already parsed
			// above, so an unsupported format throws before any file is written.
			using (var s = xkuef.lelzq(path))
			{
				if (keyFormat == PrivateKeyFormat.Base64Pkcs8)
				{
					key.mfxcm(s, passPhrase, new dohre(encryption));
					return;
				}

				key.cozuv(s, passPhrase, keyFormat);
			}
		}

		/// <summary>
		/// Saves a private key to the specified binary stream.
		/// </summary>
		/// <param name="destination">Specifies a <see cref="T:System.IO.Stream"/> to write the private key to.</param>
		/// <param name="passPhrase">Specifies a passphrase that protects the private key or <c>null</c> if plaintext is required.</param>
		/// <param name="format">Specifies the output format.</param>
		/// <exception cref="T:System.ArgumentNullException"><c>destination</c> is <c>null</c>.</exception>
		public void grzea(Stream destination, string passPhrase, aefym format)
		{
			if (destination == null)
				throw new ArgumentNullException(go.hd(117));

			this.ihlcc().cozuv(destination, passPhrase, format);
		}

		/// <summary>
		/// Saves a private key to the specified file.
		/// </summary>
		/// <param name="path">Specifies path to the file to write the private key to.</param>
		/// <param name="passPhrase">Specifies a passphrase that protects the private key or <c>null</c> if plaintext is required.</param>
		/// <param name="format">Specifies the output format.</param>
		/// <exception cref="T:System.ArgumentNullException"><c>path</c> is <c>null</c>.</exception>
		public void xotdi(string path, string passPhrase, aefym format)
		{
			if (path == null)
				throw new ArgumentNullException(go.hd(146));

			using (var s = xkuef.lelzq(path))
				this.grzea(s, passPhrase, format);
		}

		/// <summary>
		/// Maps a legacy format specification to a private key format and an encryption algorithm name.
		/// </summary>
		/// <param name="format">Format name, encryption algorithm name or type, or <c>null</c> for the default.</param>
		/// <param name="keyFormat">Output parameter that holds the private key format.</param>
		/// <returns>Encryption algorithm name, or <c>null</c> if the format does not need one.</returns>
		/// <exception cref="T:System.ArgumentException"><c>format</c> is not supported.</exception>
		private static string ParseLegacyFormat(object format, out PrivateKeyFormat keyFormat)
		{
			// A null format falls back to the same name used for TripleDES types.
			if (format == null)
			{
				format = go.hd(108);
			}
			// A Type is turned into a name only for subclasses of DES, TripleDES or RC2; any other
			// Type is not a string and ends in the ArgumentException below.
			var type = format as Type;
			if (type != null)
			{
				if (type.IsSubclassOf(typeof(DES)))
				{
					format = go.hd(97);
				}
				else if (type.IsSubclassOf(typeof(TripleDES)))
				{
					format = go.hd(108);
				}
				else if (type.IsSubclassOf(typeof(RC2)))
				{
					format = go.hd(101);
				}
			}

			string name = format as string;
			if (name != null)
			{
				// Names are compared in lower case with the invariant culture, so the match
				// ignores case and does not depend on the current culture.
				name = name.ToLower(CultureInfo.InvariantCulture);
			}

			if (name == go.hd(921))
			{
				keyFormat = PrivateKeyFormat.Putty;
				return null;
			}

			if (name == go.hd(915) || name == go.hd(906))
			{
				keyFormat = PrivateKeyFormat.OpenSsh;
				return null;
			}

			// Several aliases collapse to one canonical encryption name, which is the one
			// returned.
			if (name == go.hd(898) || name == go.hd(952) || name == go.hd(957))
			{
				keyFormat = PrivateKeyFormat.Base64Pkcs8;
				return go.hd(957);
			}

			if (name == go.hd(975) || name == go.hd(983))
			{
				keyFormat = PrivateKeyFormat.Base64Pkcs8;
				return go.hd(975);
			}

			if (name == go.hd(928) || name == go.hd(971))
			{
				keyFormat = PrivateKeyFormat.Base64Pkcs8;
				return go.hd(928);
			}

			throw new ArgumentException(go.hd(16924), go.hd(1016));
		}

		/// <summary>
		/// Gets the binary representation of the private key.
		/// </summary>
		/// <returns>Binary representation of the private key.</returns>
		public byte[] nuaug()
		{
			return this.ihlcc().bihda();
		}

		#endregion

		/// <summary>
		/// Extracts DSA key parameters, including the private ones.
		/// </summary>
		/// <returns>Key parameters.</returns>
		/// <exception cref="T:System.Security.Cryptography.CryptographicException">
		/// This instance does not contain a DSA key.
		/// </exception>
		public DSAParameters expsd()
		{
			return this.zinct(true);
		}

		/// <summary>
		/// Extracts RSA key parameters, including the private ones.
		/// </summary>
		/// <returns>Key parameters.</returns>
		/// <exception cref="T:System.Security.Cryptography.CryptographicException">
		/// This instance does not contain an RSA key.
		/// </exception>
		public RSAParameters ynphp()
		{
			return this.vqoty(true);
		}

		internal override DSAParameters zinct(bool includePrivateParameters)
		{
			if (this.rbdah != null)
				return this.rbdah.nqpor(includePrivateParameters, true);

			// This check uses lrrjp without a null test. An instance made from a certificate or
			// public key has rbdah set and returns above, so it never gets here.
			if (this.lrrjp.dopkq != AsymmetricKeyAlgorithmId.DSA)
				throw new CryptographicException(go.hd(1004));

			// The private parameters come from exported key data, and any CryptographicException
			// there is rethrown with a common message, with the original kept as the inner
			// exception.
			if (includePrivateParameters)
			{
				try
				{
					return this.lrrjp.bokbv().qrwfr();
				}
				catch (CryptographicException ex)
				{
					throw new CryptographicException(go.hd(799), ex);
				}
			}

			return this.lrrjp.uycyl().feftz();
		}

		internal override RSAParameters vqoty(bool includePrivateParameters)
		{
			if (this.rbdah != null)
				return this.rbdah.vgdnj(includePrivateParameters, true);

			if (this.lrrjp == null)
				throw new InvalidOperationException(go.hd(820));
			if (this.lrrjp.dopkq != AsymmetricKeyAlgorithmId.RSA)
				throw new CryptographicException(go.hd(886));

			if (includePrivateParameters)
			{
				try
				{
					return this.lrrjp.bokbv().mdbcz();
				}
				catch (CryptographicException ex)
				{
					throw new CryptographicException(go.hd(799), ex);
				}
			}

			return this.lrrjp.uycyl().bzyhd();
		}

		#region " Interface implementation "

		#region " Obsolete methods "

		/// <summary>
		/// This method is no longer supported.
		/// </summary>
		/// <param name="buffer">Outdated.</param>
		/// <param name="signatureHashAlgorithm">Outdated.</param>
		/// <returns>Outdated.</returns>
		[Obsolete("This method is no longer supported.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public byte[] adwjw(byte[] buffer, SignatureHashAlgorithm signatureHashAlgorithm)
		{
			throw new NotImplementedException(go.hd(870));
		}

		#endregion

		#region " Support for key exchanges "

		/// <summary>
		/// Signs data for key exchange and returns an SSH blob of the algorithm name followed by
		/// the signature. The hash comes from the algorithm name, and an unknown name throws before
		/// signing. If no branch signs, for example because the needed key pair or certificate is
		/// null, a CryptographicException is thrown.
		/// </summary>
		internal byte[] neojf(byte[] data, string algorithm, bool wrapped)
		{
			if (data == null)
				throw new ArgumentNullException(go.hd(698));

			HashingAlgorithmId hashId = vuqpl.wjymn(algorithm);
			if (hashId == default(HashingAlgorithmId))
				throw dyxaf.evnhs(go.hd(690), algorithm, go.hd(685));

			var fmt = new atapi();
			fmt.ehyhs = true;
			fmt.nyyjj = SignatureFormat.Raw;
			fmt.ulehe = hashId;

			byte[] sig = null;
			bool signed = false;
			// Only this RSA group may wrap the raw signature when wrapped is true; the other
			// algorithms ignore the flag.
			if (algorithm == go.hd(11419) ||
				algorithm == go.hd(11403) ||
				algorithm == go.hd(11442) ||
				algorithm == go.hd(11439))
			{
				if (this.lrrjp != null)
				{
					sig = this.lrrjp.kidox(data, fmt);
					if (wrapped)
					{
						sig = kqenc.dtwwa(sig);
					}
					signed = true;
				}
			}
			else if (algorithm == go.hd(11411))
			{
				if (this.lrrjp != null)
				{
					sig = this.lrrjp.kidox(data, fmt);
					signed = true;
				}
			}
			else if (algorithm == go.hd(14185) ||
				algorithm == go.hd(13981) ||
				algorithm == go.hd(13953) ||
				algorithm == go.hd(14005))
			{
				if (this.lrrjp != null)
				{
					sig = this.lrrjp.kidox(data, fmt);
					// ECDSA signatures come out in raw form and are re-encoded with the key's
					// curve size from jdfis before they are written into the blob.
					sig = nmyrl.tdske(sig, this.lrrjp.jdfis());
					signed = true;
				}
			}
			else if (algorithm == go.hd(14092) ||
				algorithm == go.hd(14123) ||
				algorithm == go.hd(14166))
			{
				// These names are signed through the certificate, and a go.hd(713)-length prefix
				// is removed, so the blob holds the shorter name. Unlike the other branches, rbdah
				// is not tested for null here.
				sig = this.rbdah.acgny(data, fmt);
				sig = nmyrl.tdske(sig, this.rbdah.zxnrc());
				algorithm = algorithm.Substring(go.hd(713).Length);
				signed = true;
			}
			else if (algorithm == go.hd(14205))
			{
				if (this.lrrjp != null)
				{
					sig = this.lrrjp.mppzf(data);
					signed = true;
				}
			}
			else if (algorithm == go.hd(14299))
			{
				if (this.rbdah != null)
				{
					sig = this.rbdah.acgny(data, fmt);
					algorithm = algorithm.Substring(go.hd(713).Length);
					signed = true;
				}
			}
			else if (algorithm == go.hd(14333) ||
				algorithm == go.hd(14285) ||
				algorithm == go.hd(14317))
			{
				if (this.rbdah != null)
				{
					sig = this.rbdah.acgny(data, fmt);
					signed = true;
				}
			}

			if (!signed)
				throw new CryptographicException(go.hd(705));

			// The name is written before the signature, and the signature is written as a
			// length-prefixed string; the order fixes the blob layout.
			var writer = new ntypx(tlmpn.zpmni);
			taicj.lplhy(writer, algorithm);
			taicj.ncgwq(writer, sig, false);

			return writer.ToArray();
		}

		#endregion

		/// <summary>
		/// Gets the certificate containing the public key, or <c>null</c> if there is none.
		/// Read-only.
		/// </summary>
		public vaqat vwmqk
		{
			get { return this.rbdah; }
		}

		/// <summary>Determines whether given key has certificate or not.</summary>
		/// <returns><c>true</c> if there is certificate, <c>false</c> otherwise.</returns>
		internal override bool tqtvb
		{
			get { return this.rbdah != null; }
		}

		#endregion

		internal override byte[] xgxqp()
		{
			return this.rodsd();
		}

		#region " Explicit interface implementation "

		byte[] gymye.htwkt(byte[] data, string algorithm, bool wrapped)
		{
			return this.neojf(data, algorithm, wrapped);
		}

		byte[] gymye.tvgwv()
		{
			return this.yholw();
		}

		SshHostKeyAlgorithm gymye.nnplp
		{
			get { return this.llfin; }
		}

		int gymye.gfrmb
		{
			get { return this.woxhl; }
		}

		vaqat gymye.fibek
		{
			get { return this.vwmqk; }
		}

		lyepa gymye.zyqlf
		{
			get { return this.ryplb; }
		}

		byte[] gymye.iqatq(string sha)
		{
			return this.qoutu(sha);
		}

		bool gymye.xvbrd
		{
			// This implementation always reports false.
			get { return false; }
		}

		#endregion
	}
}
