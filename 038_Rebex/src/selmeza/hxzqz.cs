using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;
namespace selmeza
{
	/// <summary>
	/// Represents an X.509 certificate.
	/// </summary>
	public sealed class hxzqz : IDisposable, jmtgk, pmvkz, fesun
	{
		#region Private fields

		/// <summary>
		/// The basic constraints extension OID.
		/// </summary>
		private const string BasicConstraintsOid = "2.5.29.19";

		/// <summary>
		/// The RAW data of this certificate.
		/// </summary>
		private byte[] certificateData;

		/// <summary>
		/// Certificate's friendly name.
		/// </summary>
		private string certFriendlyName;

		/// <summary>
		/// .NET native X.509 certificate.
		/// </summary>
		[NonSerialized]
		private X509Certificate2 nativeCertificate;

		/// <summary>
		/// The parsed certificate data.
		/// </summary>
		[NonSerialized]
		private cwggl parsedCertificate;

		/// <summary>
		/// Whether this instance owns the <see cref="nativeCertificate"/> object and resets it on dispose.
		/// </summary>
		[NonSerialized]
		private bool ownsNativeCertificate;

		/// <summary>
		/// The key algorithm of this certificate.
		/// </summary>
		[NonSerialized]
		private KeyAlgorithm keyAlgorithm;

		/// <summary>
		/// The private key found for this certificate.
		/// </summary>
		[NonSerialized]
		private lkysl associatedPrivateKey;

		/// <summary>
		/// The cached public key of this certificate.
		/// </summary>
		[NonSerialized]
		private lkysl cachedPublicKey;

		/// <summary>
		/// The attached private key of this certificate.
		/// </summary>
		[NonSerialized]
		private lkysl attachedPrivateKey;

		/// <summary>
		/// The key store this certificate was loaded from.
		/// </summary>
		[NonSerialized]
		private rzmbx keyStore;

		[NonSerialized]
		private bool marked;

		/// <summary>
		/// Indicates whether this instance is part of a chain.
		/// </summary>
		[NonSerialized]
		private bool isChainMember;

		/// <summary>
		/// The cached key size in bits.
		/// </summary>
		[NonSerialized]
		private int? cachedKeySize;

		/// <summary>
		/// The user-specified object.
		/// </summary>
		[NonSerialized]
		private Object tag;

		/// <summary>
		/// The decoder used while reading the certificate from encoded data.
		/// </summary>
		[NonSerialized]
		private eczfn decoder;

		#endregion

		#region Public/internal interface

		internal X509Certificate2 oawke()
		{
			return nativeCertificate;
		}

		/// <summary>
		/// Creates .NET native X.509 certificate.
		/// </summary>
		/// <returns></returns>
		internal X509Certificate2 cdfyx()
		{
			// The native certificate is created lazily, and this object owns it and resets it on
			// Dispose.
			if (nativeCertificate == null)
			{
				nativeCertificate = new X509Certificate2(certificateData);

				// The friendly name is copied to the native certificate only on Windows, because
				// the setter is supported only there.
				if (!rdpmp.jfdpo(this.certFriendlyName) && !grgcv.llphp && OperatingSystem.IsWindows())
				{
					nativeCertificate.FriendlyName = this.certFriendlyName;
				}

				ownsNativeCertificate = true;
			}

			return nativeCertificate;
		}

		internal bool whnno
		{
			get
			{
				// This is true when the issuer and subject names are equal. The signature is not
				// checked.
				return sldju().Equals(njpzw());
			}
		}

		/// <summary>
		/// Gets the handle (CERT_CONTEXT) of a .NET certificate.
		/// </summary>
		/// <value></value>
		public nint midzl
		{
			get
			{
				return itdwa.rwjgy(cdfyx());
			}
		}

		/// <summary>
		/// Gets certificate extensions collection.
		/// </summary>
		public oonnm uxizy
		{
			get
			{
				return parsedCertificate.qjbkr;
			}
		}

		#endregion

		#region Text/RAW deserialization (general)

		/// <summary>
		/// Initializes a new instance of <see cref="hxzqz"/> class from the raw (binary) certificate data.
		/// </summary>
		/// <param name="data">A byte array containing data of the certificate in the binary or PEM format.</param>
		public hxzqz(byte[] data)
		{
			if (data == null) throw new ArgumentNullException($"data");

			if (data.Length == 0) throw new ArgumentException($"RAW data cannot be an empty array.", $"data");

			// A DER certificate starts with the SEQUENCE tag 0x30, which is the ASCII character
			// '0'. Any other first byte is treated as PEM text, so DER data with a different
			// leading byte fails in DecodePem instead.
			if (data[0] != '0')
			{
				data = DecodePem(data);
			}
			else
			{
				data = ekwii.wugqx(data);
			}

			var parsed = ParseCertificate(ref data);

			Initialize(data, parsed, null);
		}

		/// <summary>
		/// When the library's own parser returns null, the bytes are loaded through the platform
		/// X509Certificate instead. The data argument is then replaced by the raw bytes it reports,
		/// so the stored data always matches what was parsed.
		/// </summary>
		private static cwggl ParseCertificate(ref byte[] data)
		{
			var parsed = cwggl.ftlku(data);

			if (parsed == null)
			{
				byte[] rawCertData;

				try
				{
					var certificate = new X509Certificate(data);

					rawCertData = certificate.GetRawCertData();

					// Reset frees the temporary platform object at once, because only its raw
					// bytes are kept.
					certificate.Reset();
				}
				catch (Exception ex)
				{
					throw new kiwbm($"Certificate could not be loaded.", ex);
				}

				// The raw bytes from the platform are parsed again. Any failure here is not
				// wrapped, unlike failures from the platform load above.
				parsed = new cwggl(rawCertData);

				data = rawCertData;
			}

			return parsed;
		}

		/// <summary>
		/// Initializes a new instance of <see cref="hxzqz"/> class using the specified certificate array and parsed values.
		/// </summary>
		/// <param name="data">A byte array containing data of the certificate.</param>
		/// <param name="parsed">The parsed values.</param>
		/// <param name="friendlyName">A friendly name.</param>
		private hxzqz(byte[] data, cwggl parsed, string friendlyName)
		{
			if (data == null) throw new ArgumentNullException($"data");

			Initialize(data, parsed, friendlyName);
		}

		/// <summary>
		/// Initializes an empty instance.
		/// </summary>
		internal hxzqz()
		{
		}

		/// <summary>
		/// Loads certificate from a PEM or DER file.
		/// </summary>
		/// <param name="filePath">The certificate path and name.</param>
		/// <returns>New instance of the <see cref="hxzqz"/> class.</returns>
		public static hxzqz zpvnt(string filePath)
		{
			if (filePath == null) throw new ArgumentNullException($"filePath");

			using (Stream stream = yywch.vdnqj(filePath))
			{
				return nssqa(stream);
			}
		}

		/// <summary>
		/// Loads certificate from a stream.
		/// </summary>
		/// <param name="input">An input stream.</param>
		/// <returns>New instance of the <see cref="hxzqz"/> class.</returns>
		public static hxzqz nssqa(Stream input)
		{
			if (input == null) throw new ArgumentNullException($"input");

			return new hxzqz(sjsam.zapvi(input, 32767));
		}

		#endregion

		#region PKCS#8 + PKCS#5 deserialization

		/// <summary>
		/// Loads certificate from a certificate file and a private key file.
		/// </summary>
		/// <param name="certificatePath">The certificate path and name.</param>
		/// <param name="privateKeyPath">The private key file path and name.</param>
		/// <param name="password">The password of the private key file.</param>
		/// <returns>New instance of the <see cref="hxzqz"/> class.</returns>
		/// <exception cref="ArgumentNullException"/>
		public static hxzqz nyyzi(string certificatePath, string privateKeyPath, string password)
		{
			if (certificatePath == null) throw new ArgumentNullException($"certificatePath");

			if (privateKeyPath == null) throw new ArgumentNullException($"privateKeyPath");

			using (var certificateStream = yywch.vdnqj(certificatePath))
			{
				using (var privateKeyStream = yywch.vdnqj(privateKeyPath))
				{
					return zikch(certificateStream, privateKeyStream, password);
				}
			}
		}

		/// <summary>
		/// Loads certificate from a certificate stream and a private key stream.
		/// </summary>
		/// <param name="certificateStream">The certificate input stream.</param>
		/// <param name="privateKeyStream">The private key input stream.</param>
		/// <param name="password">The password of the private key.</param>
		/// <returns>New instance of the <see cref="hxzqz"/> class.</returns>
		/// <exception cref="ArgumentNullException"/>
		public static hxzqz zikch(Stream certificateStream, Stream privateKeyStream, string password)
		{
			if (privateKeyStream == null) throw new ArgumentNullException($"privateKeyPath");

			if (certificateStream == null) throw new ArgumentNullException($"certificateStream");

			var cert = nssqa(certificateStream);
			var privateKey = new yjosi();
			privateKey.nmogt(privateKeyStream, password);
			cert.qpnks(privateKey);
			return cert;
		}

		#endregion

		#region Key pair mismatch detection

		/// <summary>
		/// Validates public key parameters (for key mismatch).
		/// </summary>
		/// <param name="parameters"></param>
		private void CheckRsaKeyMatch(RSAParameters parameters)
		{
			var publicParameters = this.vnwlp();

			bool mismatch =
				!smvep.xqjsc(publicParameters.Exponent, parameters.Exponent) ||
				!smvep.xqjsc(publicParameters.Modulus, parameters.Modulus);

			if (mismatch)
			{
				throw new CryptographicException($"The private key does not match the public key.");
			}
		}

		/// <summary>
		/// Validates public key parameters (for key mismatch).
		/// </summary>
		/// <param name="parameters"></param>
		private void CheckDsaKeyMatch(DSAParameters parameters)
		{
			var publicParameters = this.njhgh();

			bool mismatch =
				!smvep.xqjsc(publicParameters.P, parameters.P) ||
				!smvep.xqjsc(publicParameters.Q, parameters.Q) ||
				!smvep.xqjsc(publicParameters.G, parameters.G) ||
				publicParameters.J != null && parameters.J != null && !smvep.xqjsc(publicParameters.J, parameters.J) ||
				!smvep.xqjsc(publicParameters.Y, parameters.Y);

			if (mismatch)
			{
				throw new CryptographicException($"The private key does not match the public key.");
			}
		}

		/// <summary>
		/// Validates provided key (for key mismatch).
		/// </summary>
		/// <param name="key"></param>
		private void CheckPrivateKey(lkysl key)
		{
			// Public-only keys are rejected before the type is checked, so the error names the
			// public key problem first.
			if (key.ehkqn)
			{
				throw new CryptographicException($"Attempted to deserialize public key as a private key.");
			}

			var alg = key.nmqre;

			if (alg == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA)
			{
				if (this.keyAlgorithm != KeyAlgorithm.RSA)
				{
					throw new CryptographicException($"Private key type mismatch.");
				}

				var param = key.qoowb().wzgmb();

				this.CheckRsaKeyMatch(param);
			}
			else if (alg == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA)
			{
				if (this.keyAlgorithm != KeyAlgorithm.DSA)
				{
					throw new CryptographicException($"Private key type mismatch.");
				}

				var param = key.qoowb().jsatq();

				this.CheckDsaKeyMatch(param);
			}
			else
			{
				this.CheckOtherPrivateKey(key);
			}
		}

		/// <summary>
		/// Validates provided key of other than RSA or DSA type (for key mismatch).
		/// </summary>
		/// <param name="key"></param>
		private void CheckOtherPrivateKey(lkysl key)
		{
			var alg = key.nmqre;

			// For algorithms other than RSA and DSA, the expected key algorithm comes from the
			// certificate's key algorithm. A type mismatch is reported before the public-only
			// check.
			var expected = xiazs.dyvsj(jupuj);

			if (alg != expected)
			{
				throw new CryptographicException(rdpmp.msmhb($"Private key type mismatch.", xiazs.zqyve(expected)));
			}

			if (key.ehkqn)
			{
				throw new CryptographicException($"Attempted to deserialize public key as a private key.");
			}

			// For these keys the match is decided by comparing the certificate's encoded public
			// key with the key's public part.
			if (!ekwii.phtep(this.uefdu(), key.jdmnw()))
			{
				throw new CryptographicException($"The private key does not match the public key.");
			}
		}

		#endregion

		#region Private key setup

		/// <summary>
		/// Attaches the given private key to this certificate.
		/// </summary>
		/// <param name="key">The provided key.</param>
		public void jyhra(AsymmetricAlgorithm key)
		{
			this.fqwft(key, false);
		}

		/// <summary>
		/// Attaches the given private key to this certificate.
		/// </summary>
		/// <param name="privateKey">The provided key.</param>
		/// <exception cref="ArgumentNullException"/>
		public void qpnks(yjosi privateKey)
		{
			if (privateKey == null) throw new ArgumentNullException("asymmetricPrivateKey");

			var key = new lkysl();

			key.xkidj(privateKey);

			this.rgixh(key, false);
		}

		/// <summary>
		/// Attaches the given private key to this certificate.
		/// </summary>
		/// <param name="key">The provided key.</param>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="CryptographicException">No private key available or the given key does not match public key.</exception>
		public void xmvvq(lkysl key)
		{
			this.rgixh(key, false);
		}

		/// <summary>
		/// Attaches the given private key to this certificate.
		/// </summary>
		/// <param name="privateKey">The provided key.</param>
		/// <param name="associateNative">Whether to associate the key with the native certificate.</param>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="CryptographicException">No private key available or the given key does not match public key.</exception>
		public void fqwft(AsymmetricAlgorithm privateKey, bool associateNative)
		{
			if (privateKey == null) throw new ArgumentNullException($"privateKey");

			var key = lkysl.englp(privateKey, false);

			this.rgixh(key, associateNative);
		}

		/// <summary>
		/// Attaches the given private key to this certificate.
		/// </summary>
		/// <param name="privateKey">The provided key.</param>
		/// <param name="associateNative">Whether to associate the key with the native certificate.</param>
		/// <exception cref="ArgumentNullException"/>
		public void vaehq(yjosi privateKey, bool associateNative)
		{
			if (privateKey == null) throw new ArgumentNullException("asymmetricPrivateKey");

			var key = new lkysl();

			key.xkidj(privateKey);

			this.rgixh(key, associateNative);
		}

		/// <summary>
		/// Sets the given private key to this certificate.
		/// </summary>
		/// <param name="key">The provided key.</param>
		/// <param name="associateNative">Whether to associate the key with the native certificate.</param>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="CryptographicException">No private key available, the given key does not match public key or the association is not supported.</exception>
		public void rgixh(lkysl key, bool associateNative)
		{
			if (key == null) throw new ArgumentNullException($"privateKey");

			// The key is checked against the certificate before anything is stored or associated.
			// A mismatch leaves the current attached key unchanged.
			this.CheckPrivateKey(key);

			// Without native association, the key is only kept in this object and the platform
			// certificate is not touched.
			if (!associateNative)
			{
				this.attachedPrivateKey = key;
				return;
			}

			// Native association needs both the platform capability flag and Windows. Otherwise it
			// throws before anything is stored.
			if (!ucprj.gpsim || !OperatingSystem.IsWindows())
			{
				throw new CryptographicException($"Associating the private key is not supported on this platform.");
			}

			var cspParameters = key.grmhf();

			// A key that has provider parameters is associated through them. Other keys are
			// associated from their exported key material.
			if (cspParameters != null)
			{
				xtkaj.pdkyl(this, cspParameters);
			}
			else
			{
				var privateKey = key.lflld();

				mapis.bysur(this, privateKey, sjsam.uudfw);
			}

			// The key is stored only after the association call returns, so a failed association
			// leaves the previous key in place.
			this.attachedPrivateKey = key;
		}

		#endregion

		#region Extensions

		/// <summary>Gets the certificate identification as a string of hex digits.</summary>
		internal string jvmut()
		{
			// This gives hex digits with no dashes.
			return BitConverter.ToString(parsedCertificate.bhmkr()).Replace("-", "");
		}

		internal string zfabq()
		{
			if (grgcv.llphp)
			{
				return jvmut();
			}
			else
			{
				// A new GUID is made on every call, so the value is not stable between calls
				// unless the first branch applies.
				return Guid.NewGuid().ToString();
			}
		}

		#endregion

		#region static factory methods with password

		/// <summary>
		/// Constructs <see cref="hxzqz"/> from memory.
		/// </summary>
		/// <param name="data">A byte array containing PKCS#12 data of the certificate.</param>
		/// <param name="password">The password of the PKCS#12 file.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="ArgumentException"/>
		public static hxzqz dxmnt(byte[] data, string password)
		{
			return dvyqb(data, password, psqhf.dqtqp | psqhf.vzyss);
		}

		/// <summary>
		/// Constructs <see cref="hxzqz"/> from file.
		/// </summary>
		/// <param name="filename">The filename containing PKCS#12 data of the certificate.</param>
		/// <param name="password">The password of the PKCS#12 file.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"/>
		public static hxzqz fzdfm(string filename, string password)
		{
			return fbile(filename, password, psqhf.dqtqp | psqhf.vzyss);
		}

		/// <summary>
		/// Constructs <see cref="hxzqz"/> from file.
		/// </summary>
		/// <param name="filename">The filename containing PKCS#12 data of the certificate.</param>
		/// <param name="password">The password of the PKCS#12 file.</param>
		/// <param name="storageFlags">KeyStorageFlags.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"/>
		public static hxzqz fbile(string filename, string password, psqhf storageFlags)
		{
			if (filename == null) throw new ArgumentNullException($"filename");

			if (password == null) throw new ArgumentNullException($"password");

			var fileStream = yywch.vdnqj(filename);

			byte[] buffer = new byte[fileStream.Length];

			fileStream.Read(buffer, 0, buffer.Length);

			fileStream.Close();
			return dvyqb(buffer, password, storageFlags);
		}

		/// <summary>
		/// Constructs <see cref="hxzqz"/> from memory.
		/// </summary>
		/// <param name="data">A byte array containing PKCS#12 data of the certificate.</param>
		/// <param name="password">The password of the PKCS#12 file.</param>
		/// <param name="storageFlags">KeyStorageFlags.</param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="ArgumentException"/>
		public static hxzqz dvyqb(byte[] data, string password, psqhf storageFlags)
		{
			if (data == null) throw new ArgumentNullException($"data");
			if (password == null) throw new ArgumentNullException($"password");
			if (ucprj.gpsim)
			{
				if (OperatingSystem.IsWindows())
				{
					var store = rzmbx.bfbon(data, password, storageFlags);
					var certificates = store.zaqys(mgvgn.quiup);

					if (certificates == null || certificates.Length == 0)
					{
						// The store is disposed here because no certificate takes ownership of it
						// on this path.
						store.Dispose();
						throw new kiwbm($"PKCS12 data invalid or incompatible.");
					}

					// Only the first certificate of the PKCS#12 data is returned.
					var certificate = certificates[0];

					// The store is kept on the certificate so that Dispose releases it together
					// with the certificate.
					certificate.rcrda(store);
					// Keys are not persisted unless PersistKeySet was requested, so the associated
					// key is flagged through tjevm.
					if ((storageFlags & psqhf.qwxyh) == 0)
						certificate.tjevm(true);
					return certificate;
				}
			}

			X509Certificate2 cert;

			try
			{
				cert = new X509Certificate2(data, password, exqyl(storageFlags));
			}
			catch (CryptographicException ex)
			{
				if (itdwa.weqpl(ex, out var translated))
				{
					throw translated;
				}
				throw;
			}

			var result = new hxzqz();
			result.InitializeFromNative(cert, true);

			// PKCS#12 data that yields no private key is rejected, even when the certificate
			// itself loaded.
			if (!result.rvzdr())
				throw new kiwbm("PKCS12 data invalid or incompatible.");
			return result;
		}

		internal static X509KeyStorageFlags exqyl(psqhf storageFlags)
		{
			var flags = 0;

			// Exportable is set only under this platform condition. Elsewhere the exportable
			// request is silently dropped.
			if (!grgcv.grxlf || grgcv.tagbg)
			{
				if ((storageFlags & psqhf.dqtqp) != 0)
					flags |= (int)X509KeyStorageFlags.Exportable;
			}

			if ((storageFlags & psqhf.djhdf) != 0)
				flags |= (int)X509KeyStorageFlags.MachineKeySet;

			if ((storageFlags & psqhf.vzyss) != 0)
				flags |= (int)X509KeyStorageFlags.UserKeySet;

			if ((storageFlags & psqhf.duldf) != 0)
				flags |= (int)X509KeyStorageFlags.UserProtected;

			if ((storageFlags & psqhf.qwxyh) != 0)
				flags |= (int)X509KeyStorageFlags.PersistKeySet;

			return (X509KeyStorageFlags)flags;
		}

		#endregion

		#region Save certificate to file

		/// <summary>
		/// Saves a certificate to the (DER-encoded binary) file.
		/// </summary>
		/// <param name="filename">File name.</param>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="IOException"/>
		public void zxgzr(string filename)
		{
			this.ewmki(filename, mtaug.deoyc, null);
		}

		/// <summary>
		/// Saves a certificate to the (DER-encoded binary) stream.
		/// </summary>
		/// <param name="stream">Target stream.</param>
		/// <exception cref="ArgumentNullException"/>
		public void ghmyq(Stream stream)
		{
			this.safjm(stream, mtaug.deoyc, null);
		}

		/// <summary>
		/// Saves a certificate to the file in the specified format.
		/// </summary>
		/// <param name="filename">File name.</param>
		/// <param name="x">The output format.</param>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="IOException"/>
		public void ppbvu(string filename, mtaug x)
		{
			this.ewmki(filename, x, null);
		}

		/// <summary>
		/// Saves a certificate to the stream in the specified format.
		/// </summary>
		/// <param name="stream">Target stream.</param>
		/// <param name="x">The output format.</param>
		/// <exception cref="ArgumentNullException"/>
		public void tywkl(Stream stream, mtaug x)
		{
			this.safjm(stream, x, null);
		}

		/// <summary>
		/// Saves a certificate to the file in the specified format.
		/// </summary>
		/// <param name="filename">File name.</param>
		/// <param name="x">The output format.</param>
		/// <param name="password">A certificate password.</param>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="IOException"/>
		public void ewmki(string filename, mtaug x, string password)
		{
			using (var stream = yywch.wdrtp(filename))
			{
				this.safjm(stream, x, password);
			}
		}

		/// <summary>
		/// Saves a certificate to the stream in the specified format.
		/// </summary>
		/// <param name="stream">Target stream.</param>
		/// <param name="x">The output format.</param>
		/// <param name="password">A certificate password.</param>
		/// <exception cref="ArgumentNullException"/>
		public void safjm(Stream stream, mtaug x, string password)
		{
			byte[] bytes;
			switch (x)
			{
				case mtaug.deoyc:
				case mtaug.krzbu:
					bytes = this.tfyic();
					break;

				case mtaug.qiycf:
					{
						// An Ed25519 certificate cannot be saved as PFX, whether or not it holds a
						// key.
						if (this.keyAlgorithm == KeyAlgorithm.ED25519)
						{
							throw new NotSupportedException("Saving a certificate with a " + this.keyAlgorithm.ToString() + " private key is not supported.");
						}

						if (this.keyAlgorithm == KeyAlgorithm.ECDsa && grgcv.bclda && !grgcv.gdyyd)
						{
							throw new NotSupportedException("Saving a certificate with a " + this.keyAlgorithm.ToString() + " private key is not supported on this platform.");
						}

						// The order of these branches matters. Native Windows export comes first,
						// then an existing platform certificate with a key, and finally a new
						// certificate built from the exported key.
						if (ucprj.gpsim && OperatingSystem.IsWindows())
						{
							var privateKey = this.GetPrivateKey(true);
							var cspParameters = privateKey.grmhf();

							if (cspParameters != null)
							{
								bytes = mapis.elkgh(this, cspParameters, password);
							}
							else
							{
								var keyData = privateKey.lflld();
								bytes = mapis.zkhvp(this, keyData, password);
							}
						}
						else if (nativeCertificate != null && nativeCertificate.HasPrivateKey)
						{
							try
							{
								bytes = nativeCertificate.Export(X509ContentType.Pfx, password);
							}
							catch (NotSupportedException e)
							{
								throw new NotSupportedException("The certificate with its private key could not be exported.", e);
							}
						}
						else
						{
							var key = this.fjxpn(true).lflld();
							// The platform object here holds no key. CopyWithPrivateKey returns a
							// separate object that has the key, and both are disposed after
							// export.
							using (var certOnly = new X509Certificate2(certificateData))
							{
								switch (this.keyAlgorithm)
								{
									case Rebex.Security.Certificates.KeyAlgorithm.RSA:
										using (var rsa = RSA.Create())
										{
											rsa.ImportParameters(key.bphui());

											using (var certWithKey = certOnly.CopyWithPrivateKey(rsa))
											{
												bytes = certWithKey.Export(X509ContentType.Pfx, password);
											}
										}
										break;

									case Rebex.Security.Certificates.KeyAlgorithm.DSA:
										using (var dsa = DSA.Create())
										{
											dsa.ImportParameters(key.xfcee());

											using (var certWithKey = certOnly.CopyWithPrivateKey(dsa))
											{
												bytes = certWithKey.Export(X509ContentType.Pfx, password);
											}
										}
										break;

									case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
										using (var ecdsa = ECDsa.Create(bixoo.tmpkt(key.cchyt())))
										using (var certWithKey = certOnly.CopyWithPrivateKey(ecdsa))
										{
											bytes = certWithKey.Export(X509ContentType.Pfx, password);
										}
										break;

									default:
										throw new kiwbm($"Unexpected algorithm type.");
								}
							}
						}
						break;
					}

				default:
					throw eybkj.uvfwt($"Unexpected {"Format"} value '{x}'.", (object)x, $"format");
			}

			// PEM output wraps the DER bytes produced above between the certificate markers.
			if (x == mtaug.krzbu)
			{
				using (var ms = new MemoryStream())
				{
					using (var sw = new StreamWriter(ms, spqtx.ffrmm))
					{
						sw.WriteLine("-----BEGIN CERTIFICATE-----");
						zkdht.knpsk(sw, bytes);
						sw.WriteLine("-----END CERTIFICATE-----");
					}

					bytes = ms.ToArray();
				}
			}

			stream.Write(bytes, 0, bytes.Length);
		}

		#endregion

		#region Save private key to file

		/// <summary>
		/// Saves the private key that corresponds to the contained certificate.
		/// </summary>
		/// <param name="filename">The file name.</param>
		/// <param name="password">The password that is used to secure the file.</param>
		/// <param name="type">The file format.</param>
		/// <param name="includeProvCache">Whether the provider information is included in the key.</param>
		/// <exception cref="ArgumentNullException">path can't be null.</exception>
		/// <exception cref="ArgumentException">path invalid.</exception>
		/// <exception cref="IOException">File can't be saved.</exception>
		public void bihbc(string filename, string password, Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat type, bool includeProvCache)
		{
			using (var stream = yywch.wdrtp(filename))
			{
				this.dbdoy(stream, password, type, includeProvCache);
			}
		}

		/// <summary>
		/// Saves the private key that corresponds to the contained certificate.
		/// </summary>
		/// <param name="stream">The output stream.</param>
		/// <param name="password">The password that is used to secure the data.</param>
		/// <param name="type">The key format.</param>
		/// <param name="includeProvCache">Whether the provider information is included in the key.</param>
		public void dbdoy(Stream stream, string password, Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat type, bool includeProvCache)
		{
			var key = this.kriem(includeProvCache);

			key.pvjyl(stream, password, type);
		}

		#endregion

		#region Private key accessors

		/// <summary>
		/// Gets a private key from the certificate.
		/// </summary>
		/// <returns></returns>
		/// <param name="includeProvCache">Whether the provider information is included in the key.</param>
		public yjosi kriem(bool includeProvCache)
		{
			return GetPrivateKey(includeProvCache).lflld();
		}
		#endregion

		#region Cast from .NET X.509 certificates

		/// <summary>
		/// Constructs <see cref="hxzqz"/> from native .NET certificate handle.
		/// </summary>
		public hxzqz(nint handle)
		{
			if (handle == IntPtr.Zero)
				throw new ArgumentException("'" + $"handle" + "' cannot be null.", $"handle");

			InitializeFromNative(new X509Certificate2(handle), true);
		}

		/// <summary>
		/// Constructs <see cref="hxzqz"/> from native .NET certificate.
		/// </summary>
		public hxzqz(X509Certificate certificate)
		{
			if (certificate == null) throw new ArgumentNullException($"certificate");

			if (grgcv.pagck())
			{
				// Depending on grgcv.pagck, this wraps the existing handle or makes a copy of the
				// certificate object.
				InitializeFromNative(new X509Certificate2(certificate.Handle), true);
			}
			else
			{
				InitializeFromNative(new X509Certificate2(certificate), true);
			}
		}

		/// <summary>
		/// Implicit cast operator. Converts <see cref="X509Certificate"/> to <see cref="hxzqz"/>.
		/// </summary>
		/// <param name="certificate">The certificate.</param>
		public static implicit operator hxzqz(X509Certificate certificate)
		{
			if (certificate == null) throw new ArgumentNullException($"certificate");

			return new hxzqz(certificate);
		}

		/// <summary>
		/// Implicit cast operator. Converts <see cref="hxzqz"/> to <see cref="X509Certificate2"/>.
		/// If the certificate also contains the related private key, the private key is included in the returned .NET object when possible.
		/// </summary>
		/// <param name="certificate">The certificate.</param>
		/// <returns>.NET certificate.</returns>
		/// <exception cref="ArgumentNullException"/>
		public static implicit operator X509Certificate2(hxzqz certificate)
		{
			if (certificate == null) throw new ArgumentNullException($"certificate");

			// On platforms with the native capability, the result is built from the handle, so the
			// key travels with the native context.
			if (ucprj.gpsim)
				return new X509Certificate2(certificate.midzl);

			if (certificate.rvzdr())
			{
				using (var ms = new MemoryStream())
				{
					// A random password protects the temporary PFX. It is 32 random bytes written
					// as hex with dashes.
					var password = BitConverter.ToString(sjsam.sqpzj(32));

					bool exported = false;
					try
					{
						certificate.safjm(ms, mtaug.qiycf, password);
						exported = true;
					}
					catch (CryptographicException) { }
					if (exported)
						return new X509Certificate2(ms.ToArray(), password);
				}
			}
			// This fallback always produces a certificate without a private key.
			return new X509Certificate2(certificate.tfyic());
		}

		/// <summary>
		/// Constructs <see cref="hxzqz"/> from native .NET certificate.
		/// </summary>
		/// <param name="cert"></param>
		/// <param name="ownsCertificate"></param>
		/// <returns></returns>
		internal static hxzqz cuvww(X509Certificate2 cert, bool ownsCertificate)
		{
			var certificate = new hxzqz();

			certificate.InitializeFromNative(cert, ownsCertificate);

			return certificate;
		}

		#endregion

		#region Private/internal methods

		/// <summary>
		/// Creates a certificate from raw data with an optional private key.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="privateKey"></param>
		/// <param name="chainMember"></param>
		internal static hxzqz yjwuw(byte[] data, yjosi privateKey, bool chainMember)
		{
			var certificate = new hxzqz(data)
			{
				isChainMember = chainMember
			};

			if (privateKey != null)
			{
				var key = new lkysl();

				key.xkidj(privateKey);

				// The key is stored as associated, not attached, so it is used without a match
				// check.
				certificate.associatedPrivateKey = key;
			}

			return certificate;
		}

		/// <summary>
		/// Creates a copy of this certificate without the associated keys.
		/// </summary>
		/// <returns></returns>
		internal hxzqz byfyd()
		{
			// The copy shares the data and parsed form but carries no keys, store or native
			// certificate.
			return new hxzqz(certificateData, parsedCertificate, certFriendlyName);
		}

		/// <summary>
		/// Initializes this instance from a native .NET certificate.
		/// </summary>
		/// <param name="cert"></param>
		/// <param name="ownsCertificate"></param>
		private void InitializeFromNative(X509Certificate2 cert, bool ownsCertificate)
		{
			var friendlyName = cert.FriendlyName;

			// The raw bytes are parsed first, and the native object is stored afterwards.
			// Initialize does not touch the native fields.
			Initialize(cert.GetRawCertData(), null, friendlyName);

			nativeCertificate = cert;

			ownsNativeCertificate = ownsCertificate;
		}

		private void Initialize(byte[] data, cwggl parsed, string friendlyName)
		{
			this.certificateData = data;

			this.certFriendlyName = friendlyName;

			// When no parsed form is given, it is parsed from the data. The key algorithm always
			// comes from the parsed key info.
			this.parsedCertificate = parsed ?? new cwggl(data);

			this.keyAlgorithm = this.parsedCertificate.kadsp.mrnqr();
		}

		/// <summary>
		/// Decodes PEM formatted data.
		/// </summary>
		private static byte[] DecodePem(byte[] data)
		{
			const string RawPemBegin = "-----BEGIN CERTIFICATE-----";
			const string RawPemEnd = "-----END CERTIFICATE-----";

			var text = spqtx.zjalr.GetString(data, 0, data.Length);

			int begin = text.IndexOf(RawPemBegin, 0);

			if (begin < 0)
			{
				throw new kiwbm("Invalid PEM certificate data.");
			}

			// The end marker is searched only after the begin marker, so an earlier END line
			// cannot end the block.
			int end = text.IndexOf(RawPemEnd, begin + RawPemBegin.Length);

			if (end < 0)
			{
				throw new kiwbm("Invalid PEM certificate data.");
			}

			// Only the first certificate block is kept, markers included. Text before and after it
			// is discarded.
			text = text.Substring(begin, end + RawPemEnd.Length - begin);

			try
			{
				// A FormatException from the decoder is wrapped, and the original is kept as the
				// inner exception.
				return zkdht.xdmcf(text);
			}
			catch (FormatException ex)
			{
				throw new kiwbm("Invalid encoding of the PEM certificate data.", (Exception)ex);
			}
		}

		#endregion

		#region Certificate properties (X509Certificate2)

		/// <summary>
		/// Gets the key algorithm.
		/// </summary>
		/// <value>The key algorithm.</value>
		public KeyAlgorithm jupuj => keyAlgorithm;

		/// <summary>
		/// Gets signature hashing algorithm used during signing.
		/// </summary>
		public SignatureHashAlgorithm oenuc()
		{
			return parsedCertificate.wvhcc.gfnut();
		}

		internal bqdkp txoay()
		{
			return parsedCertificate.wvhcc;
		}

		/// <summary>
		/// Gets the decoded extension, or null if the certificate does not contain it.
		/// </summary>
		/// <returns></returns>
		public fdixb axlgj()
		{
			var extension = this.yvpws(vpeok.veuqz);

			if (extension == null)
				return null;

			var value = new fdixb();
			cldeb.ydpgl(value, extension.tifbr);
			value.rbyms();
			return value;
		}

		/// <summary>
		/// Gets the decoded extension, or null if the certificate does not contain it.
		/// </summary>
		public svguh ucson()
		{
			var extension = this.yvpws(lufbb.cgjnq);

			if (extension == null)
				return null;

			var value = new svguh();
			cldeb.ydpgl(value, extension.tifbr);
			value.rbyms();
			return value;
		}

		/// <summary>
		/// Gets the name of the certificate issuer.
		/// </summary>
		public nrfsx sldju() => parsedCertificate.zwcut;

		/// <summary>
		/// Gets the name of the certificate issuer for displaying purposes.
		/// </summary>
		public string jgtzb()
		{
			return sldju().ToString();
		}

		/// <summary>
		/// Gets the name of the certificate subject.
		/// </summary>
		public nrfsx njpzw() => parsedCertificate.kaqtg;

		/// <summary>
		/// Gets the name of the certificate subject for displaying purposes.
		/// </summary>
		public string snhqs()
		{
			return njpzw().ToString();
		}

		/// <summary>
		/// Gets the value of the subject's public key.
		/// </summary>
		/// <returns>The public key of the certificate.</returns>
		public byte[] uefdu()
		{
			return parsedCertificate.ueaqt();
		}

		/// <summary>
		/// Gets the parameters associated with the cryptographic algorithm of the public key.
		/// </summary>
		public byte[] lipsd()
		{
			return parsedCertificate.kadsp.ckscp;
		}

		internal bqdkp ywjhs()
		{
			return parsedCertificate.kadsp;
		}

		internal string xxioz()
		{
			return xiazs.davoq(parsedCertificate.kadsp);
		}

		/// <summary>
		/// Gets structure with data for public key cryptographic operations.
		/// </summary>
		/// <returns></returns>
		public cfqvs aprmi()
		{
			switch (keyAlgorithm)
			{
				case KeyAlgorithm.DSA:
					return new cfqvs(njhgh());
				case KeyAlgorithm.RSA:
					return new cfqvs(vnwlp());

				case KeyAlgorithm.ECDsa:
					{
						var parameters = ywjhs();
						var publicKeyPoints = uefdu();

						return new cfqvs(parameters, publicKeyPoints);
					}
				case KeyAlgorithm.ED25519:
					{
						// Ed25519 has no parameters in the certificate, so they are built from the
						// fixed algorithm identifier.
						var parameters = bqdkp.ucyuq((pylbj)xiazs.fodnl, null);
						var publicKeyPoints = uefdu();

						return new cfqvs(parameters, publicKeyPoints);
					}
				default:
					throw new NotSupportedException($"Unexpected algorithm type.");
			}
		}

		/// <summary>
		/// Gets the identifier from the extension, or null if the certificate does not contain it.
		/// </summary>
		public byte[] frgxf()
		{
			var extension = this.yvpws(vpeok.zrcam);

			if (extension == null)
				return null;

			return alvjz.vvczp(extension.tifbr).venwe;
		}

		/// <summary>
		/// Gets the identifier from the extension, or null if the certificate does not contain it.
		/// </summary>
		public byte[] hpjtb()
		{
			var extension = this.yvpws(vpeok.udeon);

			if (extension == null)
				return null;

			var value = new kffxu();
			cldeb.ydpgl(value, extension.tifbr);
			return value.ndlxx;
		}

		/// <summary>
		/// Gets the common name of the subject.
		/// </summary>
		public string emssr()
		{
			return njpzw().kzbyz();
		}
		#endregion

		#region Certificate public properties

		/// <summary>
		/// Gets the host names and IP addresses the certificate is issued for.
		/// </summary>
		public string[] pnonb()
		{
			// 1) alternative name extension

			var extension = this.yvpws(lufbb.wrfcj);

			if (extension != null)
			{
				var altNames = new emvvg();

				cldeb.ydpgl(altNames, extension.tifbr);

				var names = new List<string>();

				var found = altNames.dlktt(zbxrt.pjlrl);

				foreach (var name in found)
					names.Add(name);

				foreach (var address in altNames.gutqq())
					names.Add(address.ToString());

				if (names.Count > 0)
					return names.ToArray();

				// When the extension gives no names and cnjem is set, an empty array is returned
				// without falling back to the subject.
				if (extension.cnjem)
					return new string[0];
			}

			// 2) fallback to the common name of the subject

			string commonName = this.emssr();

			if (commonName != null)
			{
				return new string[] { commonName };
			}

			return new string[0];
		}

		/// <summary>
		/// Gets the names from the alternative name extension, falling back to the subject.
		/// </summary>
		/// <returns></returns>
		public string[] idbpb()
		{
			// 1) alternative name extension

			var extension = this.yvpws(lufbb.wrfcj);

			if (extension != null)
			{
				var altNames = new emvvg();

				cldeb.ydpgl(altNames, extension.tifbr);

				var names = new List<string>();

				var found = altNames.dlktt(zbxrt.wkekm);

				foreach (var name in found)
					names.Add(name);

				if (names.Count > 0)
					return names.ToArray();

				if (extension.cnjem)
					return new string[0];
			}

			return this.njpzw().fncbd();
		}

		private string[] dvmwk(zbxrt nameType)
		{
			// 1) alternative name extension

			var extension = this.yvpws(lufbb.wrfcj);

			if (extension != null)
			{
				var altNames = new emvvg();

				cldeb.ydpgl(altNames, extension.tifbr);

				var names = new List<string>();

				var found = altNames.dlktt(nameType);

				foreach (var name in found)
					names.Add(name);

				if (names.Count > 0)
					return names.ToArray();

				// When this returns null, no alternative names were found and the caller must
				// apply its own fallback.
				if (extension.cnjem)
					return new string[0];
			}

			// none found

			return null;
		}

		/// <summary>
		/// Determines whether the specified name is one of the names of the certificate.
		/// </summary>
		/// <param name="hostName">The name to check.</param>
		/// <returns><c>true</c> if the name matches; otherwise, <c>false</c>.</returns>
		/// <remarks>First the alternative name extension is checked. If it does not exist or does not contain the specified <paramref name="hostName"/>, the subject name is checked.</remarks>
		internal bool tnith(string hostName)
		{
			// 1) alternative name extension

			var extension = this.yvpws(lufbb.wrfcj);

			if (extension != null)
			{
				var altNames = new emvvg();

				cldeb.ydpgl(altNames, extension.tifbr);

				var found = altNames.dlktt(zbxrt.wkekm);

				foreach (var name in found)
				{
					// This is a case-insensitive exact match. No wildcard matching happens here.
					if (String.Compare(name, hostName, StringComparison.OrdinalIgnoreCase) == 0)
						return true;
				}

				if (extension.cnjem)
					return false;
			}

			// 2) fallback to the subject

			return this.njpzw().uoadv(hostName);
		}

		internal udrrt yvpws(string oid)
		{
			var extension = this.uxizy[oid];

			// An extension whose value is null is treated the same as a missing one.
			if (extension == null || extension.tifbr == null)
				return null;
			return extension;
		}

		/// <summary>
		/// Gets the certificate template information associated with this instance.
		/// </summary>
		internal nleyr unzzb()
		{
			var extension = this.uxizy[lufbb.pmiyl];

			var value = new nleyr();

			// A missing template extension yields a default, undecoded value, never null.
			if (extension != null)
				cldeb.ydpgl(value, extension.tifbr);

			return value;
		}

		/// <summary>
		/// Gets encoded data of the parsed certificate.
		/// </summary>
		public byte[] zifjn()
		{
			return parsedCertificate.yumgc();
		}

		/// <summary>
		/// Gets the date on which the certificate expires.
		/// </summary>
		public DateTime yrear()
		{
			return parsedCertificate.vjapa;
		}

		/// <summary>
		/// Gets the date on which the certificate becomes valid.
		/// </summary>
		public DateTime bbnnp()
		{
			return parsedCertificate.vvlql;
		}

		/// <summary>
		/// Returns the SHA-1 hash value of this certificate.
		/// </summary>
		/// <returns></returns>
		public byte[] wcbvv()
		{
			return xuect.uxgcr(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, certificateData);
		}

		/// <summary>
		/// Exports the certificate in DER format.
		/// </summary>
		/// <returns>The certificate bytes (encoded in DER format).</returns>
		public byte[] tfyic()
		{
			return ekwii.wugqx(certificateData);
		}

		/// <summary>
		/// Gets the SHA-1 thumbprint as an uppercase hex string without separators.
		/// </summary>
		/// <returns>A value that represents this instance's SHA-1 thumbprint.</returns>
		public string yswjt
		{
			get
			{
				var hash = xuect.uxgcr(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, certificateData);
				// The thumbprint is the SHA-1 of the stored bytes in uppercase hex with no
				// separators. That is 40 characters.
				return BitConverter.ToString(hash, 0, hash.Length).Replace("-", "").ToUpperInvariant();
			}
		}

		/// <summary>
		/// Indicates whether certificate's validity period has begun and has not expired.
		/// </summary>
		/// <returns><b>true</b> if the certificate is valid for current date and time; otherwise <b>false</b>.</returns>
		public bool vcgeg()
		{
			var now = DateTime.Now;

			var notBefore = bbnnp();

			var notAfter = yrear();

			// Local time is used. NotBefore is inclusive and NotAfter is exclusive, so the
			// certificate counts as expired at the exact NotAfter instant.
			return notBefore <= now && now < notAfter;
		}
		#endregion

		#region Key usage

		/// <summary>
		/// Gets key usage. Use to determine what this certificate may be used for.
		/// </summary>
		/// <returns>Flags of allowed key usages.</returns>
		public vkift wbicu()
		{
			var keyUsage = new tmpjk();

			var extension = this.yvpws(lufbb.qujox);

			if (extension != null && extension.tifbr != null)
			{
				cldeb.ydpgl(keyUsage, extension.tifbr);
			}
			else
			{
				// missing extension => all usages allowed

				return vkift.httig | vkift.dmrji | vkift.axnlv | vkift.dsmjp | vkift.mdtke | vkift.sxupq | vkift.cejaq | vkift.mxkbr | vkift.emflc;
			}

			return (vkift)keyUsage.vokfe();
		}

		/// <summary>Gets key usage.</summary>
		/// <returns>Array of usage strings.</returns>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Obsolete("The GetUsage method has been deprecated. Please use GetEnhancedUsage method instead.", false)]
		[System.ComponentModel.Browsable(false)]
		public string[] rnkgt()
		{
			return this.kjqsu();
		}

		/// <summary>Gets enhanced key usage.</summary>
		/// <returns>Array of usage strings, or null if the extension does not exist.</returns>
		public string[] kjqsu()
		{
			var usages = new whcvb();

			var extension = this.yvpws(lufbb.kwwlz);

			// A missing extension gives null, while an extension with no usages gives an empty
			// array.
			if (extension == null)
				return null;

			cldeb.ydpgl(usages, extension.tifbr);

			var result = new string[usages.Count];

			for (int i = 0; i < result.Length; i++)
			{
				result[i] = usages[i].uxact;
			}

			return result;
		}
		#endregion

		#region IFriendlyNameItem

		/// <summary>
		/// Gets or sets friendly name for the certificate.
		/// </summary>
		public string yyxyo
		{
			get
			{
				if (grgcv.llphp)
				{
					return snhqs();
				}
				else
				{
					return certFriendlyName;
				}
			}
			set
			{
				if (!OperatingSystem.IsWindows())
					throw new NotSupportedException("This platform does not support renaming of certificates.");

				if (nativeCertificate != null)
				{
					// The new name is applied to the native object when one exists. A native
					// object created later copies it in cdfyx.
					nativeCertificate.FriendlyName = value;
				}

				certFriendlyName = value;
			}
		}

		/// <summary>
		/// Gets or sets an arbitrary user-specified object.
		/// </summary>
		public Object lqrys
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}
		#endregion

		#region Key data accessors

		/// <summary>
		/// Returns the public key structure of a valid DSA certificate.
		/// </summary>
		/// <returns>The public key structure encapsulated by the certificate.</returns>
		/// <exception cref="kiwbm">This is not a DSA certificate.</exception>
		public DSAParameters njhgh()
		{
			if (this.keyAlgorithm != Rebex.Security.Certificates.KeyAlgorithm.DSA)
				throw new kiwbm("This method is only valid for DSA certificates.");

			var parameters = lipsd();

			if (parameters.Length == 0)
				throw new kiwbm("Failed to read certificate's public key parameters.");

			return vhmtj(parameters);
		}

		internal DSAParameters vhmtj(byte[] parameters)
		{
			var result = efapl.ymfaj(parameters);
			var publicKey = this.uefdu();

			if (publicKey == null || publicKey.Length == 0)
				throw new kiwbm("This method is only valid for DSA certificates.");

			// Y is decoded from the public key value and set on the parameters decoded from the
			// key parameters.
			result.Y = smvep.ihupw(publicKey).venwe;

			result = xqqdy.fowqq(result);

			return result;
		}

		/// <summary>
		/// Gets the public key structure of a valid RSA certificate.
		/// </summary>
		/// <returns>The public key structure encapsulated by the certificate.</returns>
		/// <exception cref="kiwbm">This is not an RSA certificate.</exception>
		public RSAParameters vnwlp()
		{
			if (this.keyAlgorithm != Rebex.Security.Certificates.KeyAlgorithm.RSA)
				throw new kiwbm("This method is only valid for RSA certificates.");

			var publicKey = this.uefdu();

			if (publicKey == null || publicKey.Length == 0)
				throw new kiwbm("This method is only valid for RSA certificates.");

			var rsaKey = new aitln();

			cldeb.ydpgl(rsaKey, publicKey);

			return rsaKey.qhnzk();
		}

		/// <summary>
		/// Gets the RSA key parameters of this certificate.
		/// </summary>
		/// <param name="includePrivate">If true, the private key parameters are returned; otherwise, the public key parameters.</param>
		/// <param name="includeProvCache">Whether the provider information is included in the key.</param>
		/// <returns>The key structure.</returns>
		/// <exception cref="kiwbm">This is not an RSA certificate.</exception>
		public RSAParameters tqpfr(bool includePrivate, bool includeProvCache)
		{
			if (this.keyAlgorithm != Rebex.Security.Certificates.KeyAlgorithm.RSA)
				throw new kiwbm("This method is only valid for RSA certificates.");

			if (!includePrivate)
				return this.vnwlp();

			return GetPrivateKey(includeProvCache).lflld().bphui();
		}

		/// <summary>
		/// Gets the DSA key parameters of this certificate.
		/// </summary>
		/// <param name="includePrivate">If true, the private key parameters are returned; otherwise, the public key parameters.</param>
		/// <param name="includeProvCache">Whether the provider information is included in the key.</param>
		/// <returns>The key structure.</returns>
		/// <exception cref="kiwbm">This is not a DSA certificate.</exception>
		public DSAParameters qtugf(bool includePrivate, bool includeProvCache)
		{
			if (this.keyAlgorithm != Rebex.Security.Certificates.KeyAlgorithm.DSA)
				throw new kiwbm("This method is only valid for DSA certificates.");

			if (!includePrivate)
				return this.njhgh();

			return GetPrivateKey(includeProvCache).lflld().xfcee();
		}
		#endregion

		#region X.509 data accessors

		/// <summary>
		/// Gets a value indicating whether the certificate contains a private key.
		/// </summary>
		public bool rvzdr()
		{
			return exmns(true);
		}

		internal bool exmns(bool includeProvCache)
		{
			// An attached key takes precedence over any lookup. An attached key that is public
			// only answers false, and no associated key is searched for.
			if (attachedPrivateKey != null)
				return !attachedPrivateKey.ehkqn;

			if (associatedPrivateKey != null)
				return true;

			bool found;

			// The lookup result is cached in associatedPrivateKey. Later calls return true
			// straight from the cache and never search again.
			associatedPrivateKey = mapis.jwzpe(this, includeProvCache, false, out found);

			if (found)
				return true;

			// Even when found is false, a non-null key from the lookup still counts as present.
			return associatedPrivateKey != null;
		}

		internal yjosi ritbq()
		{
			if (associatedPrivateKey == null)
			{
				associatedPrivateKey = mapis.fouel(this, true, false);
			}

			if (associatedPrivateKey == null)
			{
				return null;
			}

			return associatedPrivateKey.lflld();
		}

		internal lkysl qpgbg()
		{
			return associatedPrivateKey;
		}

		/// <summary>
		/// Gets private key of this certificate.
		/// </summary>
		/// <param name="includeProvCache"></param>
		private lkysl GetPrivateKey(bool includeProvCache)
		{
			// An explicitly attached key wins over an associated one. A public-only attached key
			// makes every private-key operation throw, even when an associated key exists.
			if (attachedPrivateKey != null)
			{
				bool isPublic = attachedPrivateKey.ehkqn;

				if (isPublic)
				{
					throw new CryptographicException($"Certificate does not contain a private key.");
				}

				return attachedPrivateKey;
			}

			if (associatedPrivateKey == null)
			{
				// The key is resolved once and cached. The includeProvCache value of the first
				// call decides the cached key, and later calls with another value reuse it.
				associatedPrivateKey = mapis.fouel(this, includeProvCache, true);
			}

			return associatedPrivateKey;
		}

		private lkysl GetPublicKey()
		{
			// When a key is attached, it also serves as the public key, so verification and
			// encryption use it and not the key from the certificate.
			if (attachedPrivateKey != null)
			{
				return attachedPrivateKey;
			}

			if (cachedPublicKey == null)
			{
				cachedPublicKey = mapis.txdnr(this);
			}

			return cachedPublicKey;
		}

		/// <summary>
		/// Gets the key of this certificate based on its private key.
		/// </summary>
		public lkysl fjxpn(bool includeProvCache)
		{
			return GetPrivateKey(includeProvCache).uldqh();
		}

		/// <summary>
		/// Gets the public key of this certificate.
		/// </summary>
		public lkysl oennx()
		{
			return GetPublicKey().uldqh();
		}
		#endregion

		#region Additional properties

		/// <summary>
		/// Gets key size (in bits).
		/// </summary>
		public int nzdql()
		{
			if (cachedKeySize == null)
			{
				switch (keyAlgorithm)
				{
					case KeyAlgorithm.DSA:
						{
							var dsaParameters = njhgh();
							// The DSA size is the byte length of P times 8. For example, a
							// 128-byte P gives 1024 bits.
							cachedKeySize = dsaParameters.P.Length * 8;
							break;
						}
					case KeyAlgorithm.RSA:
						{
							var rsaParameters = vnwlp();
							// The RSA size is the byte length of the modulus times 8. For example,
							// a 256-byte modulus gives 2048 bits.
							cachedKeySize = rsaParameters.Modulus.Length * 8;
							break;
						}
					case KeyAlgorithm.ED25519:
						cachedKeySize = 256;
						break;
					case KeyAlgorithm.ECDsa:
						var curveSize = xiazs.njryg(xiazs.davoq(ywjhs()));
						// A curve size of zero means the curve was not recognised. Nothing is
						// cached in that case, so the next call tries again.
						if (curveSize != 0)
						{
							cachedKeySize = curveSize;
						}
						else
						{
							throw new NotSupportedException($"Unexpected algorithm type.");
						}
						break;
					default:
						throw new NotSupportedException($"Unexpected algorithm type.");
				}
			}

			return cachedKeySize.Value;
		}

		internal int hqycq()
		{
			// This is the key size in bytes, rounded up. For example, 2047 bits gives (2047+7)/8 =
			// 256 bytes, and 256 bits gives 32 bytes.
			return (nzdql() + 7) / 8;
		}
		#endregion

		#region Signing/verification

		/// <summary>
		/// Verifies signature of a hash with public key from the certificate.
		/// </summary>
		/// <param name="rawData"></param>
		/// <param name="algorithm"></param>
		/// <param name="signature"></param>
		/// <returns></returns>
		public bool fdbdm(byte[] rawData, SignatureHashAlgorithm algorithm, byte[] signature)
		{
			if (rawData == null) throw new ArgumentNullException($"rawData");

			if (signature == null) throw new ArgumentNullException($"signature");

			CheckHashLength(rawData, algorithm);

			return this.GetPublicKey().dbybw(rawData, algorithm, signature);
		}

		/// <summary>
		/// Verifies signature with public key from the certificate.
		/// </summary>
		/// <param name="hash"></param>
		/// <param name="signature"></param>
		/// <param name="options"></param>
		/// <returns></returns>
		internal bool cryhe(byte[] hash, byte[] signature, znxhc options)
		{
			if (hash == null) throw new ArgumentNullException($"hash");

			if (signature == null) throw new ArgumentNullException($"signature");

			return this.GetPublicKey().qokay(hash, signature, options);
		}

		/// <summary>
		/// Verifies a signature with public key from the certificate.
		/// </summary>
		/// <param name="hash"></param>
		/// <param name="signature"></param>
		/// <returns></returns>
		public bool mpubl(byte[] hash, byte[] signature)
		{
			return this.wuqdd(hash, signature, null);
		}

		/// <summary>
		/// Verifies a signature with public key from the certificate.
		/// </summary>
		/// <param name="hash"></param>
		/// <param name="signature"></param>
		/// <param name="options"></param>
		/// <returns></returns>
		public bool wuqdd(byte[] hash, byte[] signature, znxhc options)
		{
			if (hash == null) throw new ArgumentNullException($"hash");

			if (signature == null) throw new ArgumentNullException($"signature");

			return this.GetPublicKey().wxyiu(hash, signature, options);
		}

		/// <summary>
		/// Signs given hash with a certificate's private key.
		/// </summary>
		/// <param name="rawData"></param>
		/// <param name="algorithm"></param>
		/// <param name="includeProvInfo"></param>
		/// <returns></returns>
		public byte[] riqez(byte[] rawData, SignatureHashAlgorithm algorithm, bool includeProvInfo)
		{
			if (rawData == null) throw new ArgumentNullException($"rawData");

			switch (keyAlgorithm)
			{
				case KeyAlgorithm.DSA:
				case KeyAlgorithm.RSA:
				case KeyAlgorithm.ECDsa:
					{
						// DSA keys only sign SHA-1 hashes. Any other hash algorithm is refused
						// before the length check.
						if (keyAlgorithm == KeyAlgorithm.DSA && algorithm != SignatureHashAlgorithm.SHA1)
							throw new kiwbm($"The certificate holds DSA key but not allowing SHA-1 hashing algorithm.");

						CheckHashLength(rawData, algorithm);

						return GetPrivateKey(includeProvInfo).hlqmh(rawData, algorithm);
					}

				case KeyAlgorithm.ED25519:
					throw new NotSupportedException($"The method is not supported for the Ed25519 privateed.");

				default:
					throw new NotSupportedException($"Unexpected algorithm type.");
			}
		}

		/// <summary>
		/// Sign given data with a certificate's private key.
		/// </summary>
		/// <param name="rawData"></param>
		/// <param name="options"></param>
		/// <returns></returns>
		internal byte[] lzjuv(byte[] rawData, znxhc options)
		{
			if (rawData == null) throw new ArgumentNullException($"rawData");

			// With no options, the provider information is included by default.
			bool includePrivateKeyInfo = options != null ? options.eudvz : true;

			return GetPrivateKey(includePrivateKeyInfo).kjcvm(rawData, options);
		}

		/// <summary>
		/// Sign given data with a certificate's private key.
		/// </summary>
		/// <param name="rawData"></param>
		/// <returns></returns>
		public byte[] tutxt(byte[] rawData)
		{
			return tuiak(rawData, null);
		}

		/// <summary>
		/// Sign given data with a certificate's private key.
		/// </summary>
		/// <param name="rawData"></param>
		/// <param name="options"></param>
		/// <returns></returns>
		public byte[] tuiak(byte[] rawData, znxhc options)
		{
			if (rawData == null) throw new ArgumentNullException($"rawData");

			bool includePrivateKeyInfo = options != null ? options.eudvz : true;

			return GetPrivateKey(includePrivateKeyInfo).jdjkb(rawData, options);
		}

		/// <summary>
		/// Checks the hash length.
		/// </summary>
		/// <param name="hash"></param>
		/// <param name="algorithm"></param>
		private static void CheckHashLength(byte[] hash, SignatureHashAlgorithm algorithm)
		{
			// Expected lengths in bytes: MD5 is 16, SHA-1 is 20, SHA-224 is 28, SHA-256 is 32,
			// SHA-384 is 48 and SHA-512 is 64. MD5SHA1 is 36, which is 16 + 20 for the two hashes
			// concatenated.
			switch (algorithm)
			{
				case SignatureHashAlgorithm.MD5:
					if (hash.Length != 16)
						throw new kiwbm($"Invalid length of the precalculated hash.");
					break;
				case SignatureHashAlgorithm.SHA1:
					if (hash.Length != 20)
						throw new kiwbm($"Invalid length of the precalculated hash.");
					break;
				case SignatureHashAlgorithm.SHA224:
					if (hash.Length != 28)
						throw new kiwbm($"Invalid length of the precalculated hash.");
					break;
				case SignatureHashAlgorithm.SHA256:
					if (hash.Length != 32)
						throw new kiwbm($"Invalid length of the precalculated hash.");
					break;
				case SignatureHashAlgorithm.SHA384:
					if (hash.Length != 48)
						throw new kiwbm($"Invalid length of the precalculated hash.");
					break;
				case SignatureHashAlgorithm.SHA512:
					if (hash.Length != 64)
						throw new kiwbm($"Invalid length of the precalculated hash.");
					break;
				case SignatureHashAlgorithm.MD5SHA1:
					if (hash.Length != 36)
						throw new kiwbm($"Invalid length of the precalculated hash.");
					break;
				default:
					throw new kiwbm($"Unrecognized hash algorithm '{algorithm}'.");
			}
		}
		#endregion

		#region Encryption/decryption

		/// <summary>
		/// Encrypts given data with the certificate's public key (RSA only).
		/// </summary>
		public byte[] rkajt(byte[] rawData)
		{
			return dxiqs(rawData, null);
		}

		/// <summary>
		/// Encrypts given data with the certificate's public key (RSA only).
		/// </summary>
		internal byte[] dxiqs(byte[] rawData, edtln options)
		{
			if (rawData == null) throw new ArgumentNullException($"rawData");

			switch (keyAlgorithm)
			{
				case KeyAlgorithm.DSA:
				case KeyAlgorithm.ECDsa:
					throw new NotSupportedException($"{keyAlgorithm} key does not support encryption.");
				case KeyAlgorithm.RSA:
					{
						// Encryption uses the public key, so it works even without a private key.
						return GetPublicKey().mrbog(rawData, options);
					}

				default:
					throw new NotSupportedException($"Unexpected algorithm type.");
			}
		}

		/// <summary>
		/// Decrypts given data with the certificate's private key (RSA only).
		/// </summary>
		/// <param name="rawData"></param>
		/// <param name="preferOaepPadding"></param>
		/// <returns></returns>
		public byte[] lzuqh(byte[] rawData, bool preferOaepPadding)
		{
			var options = new edtln() { lbmwv = preferOaepPadding };

			return bcxcz(rawData, options);
		}

		/// <summary>
		/// Decrypts given data with the certificate's private key (RSA only).
		/// </summary>
		internal byte[] bcxcz(byte[] rawData, edtln options)
		{
			if (rawData == null) throw new ArgumentNullException($"rawData");

			bool includePrivateKeyInfo;

			switch (keyAlgorithm)
			{
				case KeyAlgorithm.DSA:
				case KeyAlgorithm.ECDsa:
					throw new NotSupportedException($"{keyAlgorithm} key does not support encryption.");
				case KeyAlgorithm.RSA:
					{
						includePrivateKeyInfo = options != null ? options.lbmwv : true;

						break;
					}

				default:
					throw new NotSupportedException($"Unexpected algorithm type.");
			}

			return GetPrivateKey(includePrivateKeyInfo).mjhtc(rawData, options);
		}
		#endregion

		#region Verify certificate chain

		/// <summary>
		/// Verifies certificate chain.
		/// </summary>
		public fcyqx bpdhf()
		{
			return piynx.gabab(jrtfu.nhnsr, this, null, null, helbw.dnyex);
		}

		/// <summary>
		/// Verifies certificate chain.
		/// </summary>
		/// <param name="revocationMode">Value for RevocationMode.</param>
		public fcyqx jqwaz(helbw revocationMode)
		{
			return piynx.gabab(jrtfu.nhnsr, this, null, null, revocationMode);
		}

		/// <summary>
		/// Verifies certificate chain.
		/// </summary>
		/// <param name="targetHost">The target host.</param>
		/// <param name="revocationMode">Value for RevocationMode.</param>
		public fcyqx uwdzd(string targetHost, helbw revocationMode)
		{
			return piynx.gabab(jrtfu.nhnsr, this, null, targetHost, revocationMode);
		}

		/// <summary>
		/// Verifies certificate chain.
		/// </summary>
		/// <param name="targetHost">The target host.</param>
		/// <param name="revocationMode">Value for RevocationMode.</param>
		/// <param name="flags">Value for flags of verification.</param>
		public fcyqx primk(string targetHost, helbw revocationMode, jrtfu flags)
		{
			return piynx.gabab(flags, this, null, targetHost, revocationMode);
		}

		/// <summary>
		/// Retrieves the certificate chain and validates its certificates.
		/// </summary>
		/// <param name="options">Options for verification.</param>
		/// <param name="validationTime">The time for which to validate.</param>
		/// <returns></returns>
		public tplrf nhokm(nqjju options, System.Nullable<System.DateTime> validationTime)
		{
			if (options == null) throw new ArgumentNullException($"options");

			return options.gvemb(this, validationTime, true, null);
		}
		#endregion

		internal bool ujzhs(hxzqz other)
		{
			return parsedCertificate.rqjmc(other);
		}

		/// <summary>
		/// Releases resources held by this certificate.
		/// </summary>
		public void Dispose()
		{
			ReleaseResources();
		}

		private void ReleaseResources()
		{
			// Cached keys and the store are disposed, but the native certificate is reset only
			// when this object owns it.
			if (associatedPrivateKey != null)
				associatedPrivateKey.Dispose();

			if (cachedPublicKey != null)
				cachedPublicKey.Dispose();

			if (keyStore != null)
				keyStore.Dispose();

			if (ownsNativeCertificate && nativeCertificate != null)
				nativeCertificate.Reset();
		}

		internal void rcrda(rzmbx store)
		{
			keyStore = store;
		}

		internal rzmbx pypgi()
		{
			return keyStore;
		}

		internal bool prxdk
		{
			get { return marked; }
		}

		internal void zjjkn()
		{
			marked = true;
		}

		internal void tjevm(bool value)
		{
			if (value)
			{
				// The key is looked up first so that an associated key exists for the flag below.
				this.rvzdr();
			}

			if (this.associatedPrivateKey != null && OperatingSystem.IsWindows())
			{
				associatedPrivateKey.uvnjm(value);
			}
		}

		#region Explicit interface implementations

		void pmvkz.szpbz(nsjal p0, bool p1, int p2)
		{
			// A fresh decoder is created for each decode, so a decode that was started earlier is
			// discarded.
			decoder = new eczfn();
			decoder.szpbz(p0, p1, p2);
		}

		pmvkz pmvkz.ghmhh(nsjal p0, bool p1, int p2)
		{
			return decoder.ghmhh(p0, p1, p2);
		}

		void pmvkz.yfnbh(byte[] p0, int p1, int p2)
		{
			decoder.yfnbh(p0, p1, p2);
		}

		void pmvkz.mfmfs()
		{
			decoder.mfmfs();

			var data = decoder.dauxw;

			// This rejects empty data and a first tag byte with bit 0x80 set. A SEQUENCE tag of
			// 0x30 passes, and the check runs before any state is overwritten.
			if (data.Length == 0 || (data[0] & 0x80) != 0)
				throw new CryptographicException($"Certificate data is not correctly BER encoded.");

			// The decoder is cleared only after a successful Initialize. If an exception is thrown
			// first, the decoder is kept.
			Initialize(data, null, null);

			decoder = null;
		}

		void pmvkz.fgzgs(lityt p0)
		{
			var encoder = new eczfn(this.tfyic());
			p0.owlyp(encoder);
		}

		byte[] fesun.aemqp()
		{
			var hashAlgorithm = this.parsedCertificate.wvhcc.uahae(false);

			// A signature hash algorithm that cannot be determined yields null, not a hash.
			if (hashAlgorithm == default(Rebex.Security.Cryptography.HashingAlgorithmId))
				return null;

			// SHA-1 and MD5 are raised to SHA-256. Other signature hash algorithms are used as
			// they are.
			if (hashAlgorithm == Rebex.Security.Cryptography.HashingAlgorithmId.SHA1 || hashAlgorithm == Rebex.Security.Cryptography.HashingAlgorithmId.MD5)
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;

			var hash = xuect.uxgcr(hashAlgorithm, certificateData);

			// The prefix includes a terminating NUL character, and the hash follows it directly.
			var prefix = spqtx.ffrmm.GetBytes("Microsoft Smart Card Key Storage Provider\0");

			var result = new byte[prefix.Length + hash.Length];

			prefix.CopyTo(result, 0);

			hash.CopyTo(result, prefix.Length);

			return result;
		}
		#endregion
	}
}
