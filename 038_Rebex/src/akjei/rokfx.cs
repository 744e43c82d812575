/*
 * Wraps one X.509 certificate, kept as its encoded bytes, together with a parsed form, an optional
 * platform X509Certificate2 and optional key objects. Every way of building it (raw or PEM bytes,
 * stream, file, PFX, native handle, X509Certificate, ASN.1 decoding through the xcyoy interface)
 * ends in akqlx, which stores the bytes, the friendly name, the parsed form and the key algorithm.
 * Keys given by callers are checked against the certificate's public key before they are stored in
 * assignedKey. Key lookups use assignedKey first and otherwise cache what lqgmt returns. Name,
 * extension and date accessors read the parsed form; signing, verification and encryption go
 * through the key objects. Dispose releases the cached keys, the PFX store and any native
 * certificate this object owns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace akjei
{
	public sealed class rokfx : IDisposable, ndbgc, xcyoy
	{
		private const string BasicConstraintsOid = "2.5.29.19";

		/// <summary>
		/// Encoded certificate bytes; they are the source for lazy native creation, the SHA-1
		/// thumbprint, exports and umukf hashing.
		/// </summary>
		private byte[] rawData;

		/// <summary>
		/// Friendly name; it is copied onto a lazily created native certificate only on Windows.
		/// </summary>
		private string certificateFriendlyName;

		/// <summary>
		/// Either created lazily by ndevy or handed in through jqboy; ownsNativeCertificate decides
		/// whether DisposeCore resets it.
		/// </summary>
		[NonSerialized]
		private X509Certificate2 nativeCertificate;

		[NonSerialized]
		private mepal parsedCertificate;

		[NonSerialized]
		private bool ownsNativeCertificate;

		/// <summary>
		/// Derived in akqlx from the parsed public key algorithm; many members check it and throw
		/// for algorithms they do not handle.
		/// </summary>
		[NonSerialized]
		private KeyAlgorithm keyAlgorithm;

		/// <summary>
		/// Cache filled by lqgmt lookups in slucs, apxbz and GetPrivateKey, or preset by ufipj;
		/// assignedKey takes priority wherever both are consulted.
		/// </summary>
		[NonSerialized]
		private fyltz privateKey;

		[NonSerialized]
		private fyltz publicKey;

		/// <summary>
		/// Set by setvx and epbfp; once set, it serves private and public key operations alike.
		/// </summary>
		[NonSerialized]
		private fyltz assignedKey;

		/// <summary>
		/// PFX store that tqwjk loaded this certificate from; it is disposed together with this
		/// object.
		/// </summary>
		[NonSerialized]
		private uaofj keyStore;

		[NonSerialized]
		private bool flagged;

		[NonSerialized]
		private bool creationOption;

		/// <summary>
		/// Cached by srjwo, so the key parameters are decoded only once.
		/// </summary>
		[NonSerialized]
		private int? keySize;

		[NonSerialized]
		private object tag;

		/// <summary>
		/// Holds the decoder between xcyoy callbacks; set by msbop and cleared by fwgss.
		/// </summary>
		[NonSerialized]
		private omkwg asnReader;

		/// <summary>
		/// Returns the native certificate without creating it, so the result can be null.
		/// </summary>
		internal X509Certificate2 ldzpi()
		{
			return nativeCertificate;
		}

		/// <summary>
		/// Builds the native certificate from rawData on first use and reuses it afterwards.
		/// </summary>
		internal X509Certificate2 ndevy()
		{
			X509Certificate2 current = nativeCertificate;
			if (current == null)
			{
				nativeCertificate = new X509Certificate2(rawData);
				// The friendly name is applied only when lhlau.rruzm reports false for it,
				// pqttk.klvip is false and the process runs on Windows.
				if (!lhlau.rruzm(certificateFriendlyName) && !pqttk.klvip && OperatingSystem.IsWindows())
				{
					nativeCertificate.FriendlyName = certificateFriendlyName;
				}
				// This object created the certificate, so Dispose must reset it.
				ownsNativeCertificate = true;
			}
			return nativeCertificate;
		}

		/// <summary>
		/// Compares the name returned by ztgyg with the one returned by wwvfv; wwvfv is the name
		/// that lgvmr and pbhhe fall back to.
		/// </summary>
		internal bool cywqw => ztgyg().Equals(wwvfv());

		/// <summary>
		/// Reading this forces creation of the native certificate through ndevy.
		/// </summary>
		public nint qyvue => ooznx.wkesu(ndevy());

		public pjkpg bfqym => parsedCertificate.kuowp;

		/// <summary>
		/// Null and empty input are rejected. A first byte of 0x30 (the ASN.1 SEQUENCE tag) selects
		/// the binary path; any other first byte is treated as PEM text.
		/// </summary>
		public rokfx(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException(ay.bs(11966));
			}
			if (data.Length == 0)
			{
				throw new ArgumentException(ay.bs(1686), ay.bs(11966));
			}
			if (data[0] != 48)
			{
				data = DecodePem(data);
			}
			else
			{
				data = eafbk.qbxkf(data);
			}
			// ParseCertificate may swap data for the platform parser's raw bytes, so rawData and
			// the parsed form always describe the same encoding.
			mepal parsed = ParseCertificate(ref data);
			akqlx(data, parsed, null);
		}

		/// <summary>
		/// mepal.abodw is tried first. When it returns null, the bytes are loaded by
		/// X509Certificate and its raw certificate data is parsed instead, replacing the caller's
		/// buffer through ref. A platform failure is rethrown as yxwfr with the original exception
		/// as its inner exception.
		/// </summary>
		private static mepal ParseCertificate(ref byte[] data)
		{
			mepal parsed = mepal.abodw(data);
			if (parsed != null)
			{
				return parsed;
			}
			byte[] rawCertData;
			try
			{
				X509Certificate x509Certificate = new X509Certificate(data);
				rawCertData = x509Certificate.GetRawCertData();
				// Only the raw bytes are needed, so the platform object is released right away.
				x509Certificate.Reset();
			}
			catch (Exception innerException)
			{
				throw new yxwfr(ay.bs(1695), innerException);
			}
			parsed = new mepal(rawCertData);
			data = rawCertData;
			return parsed;
		}

		/// <summary>
		/// Used by clfet to copy a certificate without parsing it again.
		/// </summary>
		private rokfx(byte[] data, mepal parsed, string friendlyName)
		{
			if (data == null)
			{
				throw new ArgumentNullException(ay.bs(11966));
			}
			akqlx(data, parsed, friendlyName);
		}

		/// <summary>
		/// The file stream is disposed as soon as sdmdk returns, whether it succeeds or throws.
		/// </summary>
		public static rokfx uomaw(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException(ay.bs(10167));
			}
			using (Stream stream = dawxz.mzqyf(path))
			{
				return sdmdk(stream);
			}
		}

		public static rokfx sdmdk(Stream input)
		{
			if (input == null)
			{
				throw new ArgumentNullException(ay.bs(1919));
			}
			// The bytes that bwwsb.nxgrn returns go through the same validation and PEM/binary
			// choice as the byte-array constructor.
			byte[] data = bwwsb.nxgrn(input, 32767);
			return new rokfx(data);
		}

		/// <summary>
		/// Both paths are required and the password may be null. Both streams stay open for the
		/// duration of ffand and are disposed afterwards.
		/// </summary>
		public static rokfx hovuw(string certificatePath, string keyPath, string password)
		{
			if (certificatePath == null)
			{
				throw new ArgumentNullException(ay.bs(1894));
			}
			if (keyPath == null)
			{
				throw new ArgumentNullException(ay.bs(1878));
			}
			using (Stream certificateStream = dawxz.mzqyf(certificatePath))
			{
				using (Stream keyStream = dawxz.mzqyf(keyPath))
				{
					return ffand(certificateStream, keyStream, password);
				}
			}
		}

		/// <summary>
		/// Loads the certificate, reads the key with uphtp.rgtch and assigns it without persisting.
		/// A key that does not belong to the certificate therefore throws from EnsureKeyMatches,
		/// and in that case no certificate is returned.
		/// </summary>
		public static rokfx ffand(Stream certificateStream, Stream keyStream, string password)
		{
			if (keyStream == null)
			{
				throw new ArgumentNullException(ay.bs(1861));
			}
			if (certificateStream == null)
			{
				throw new ArgumentNullException(ay.bs(1846));
			}
			rokfx result = sdmdk(certificateStream);
			uphtp data = new uphtp();
			data.rgtch(keyStream, password);
			result.ceodm(data);
			return result;
		}

		/// <summary>
		/// The key matches only when both exponent and modulus compare equal under djhac.wgllq; any
		/// difference throws.
		/// </summary>
		private void EnsureRsaKeyMatches(RSAParameters parameters)
		{
			RSAParameters own = glrgg();
			bool matches = false;
			if (djhac.wgllq(own.Exponent, parameters.Exponent) && djhac.wgllq(own.Modulus, parameters.Modulus))
			{
				matches = true;
			}
			if (!matches)
			{
				throw new CryptographicException(ay.bs(1832));
			}
		}

		/// <summary>
		/// P, Q, G and Y must all be equal. J is compared only when both sides have it, so a key
		/// without J can still match.
		/// </summary>
		private void EnsureDsaKeyMatches(DSAParameters parameters)
		{
			DSAParameters own = bcjaz();
			bool matches = false;
			if (djhac.wgllq(own.P, parameters.P)
				&& djhac.wgllq(own.Q, parameters.Q)
				&& djhac.wgllq(own.G, parameters.G)
				&& (own.J == null || parameters.J == null || djhac.wgllq(own.J, parameters.J))
				&& djhac.wgllq(own.Y, parameters.Y))
			{
				matches = true;
			}
			if (!matches)
			{
				throw new CryptographicException(ay.bs(1832));
			}
		}

		/// <summary>
		/// Keys flagged by wiljz are rejected first. RSA and DSA keys must agree with the
		/// certificate's algorithm before their parameters are compared. For example, an RSA key on
		/// a DSA certificate throws before any numbers are checked. All other algorithms go to
		/// EnsureGenericKeyMatches.
		/// </summary>
		private void EnsureKeyMatches(fyltz key)
		{
			if (key.wiljz)
			{
				throw new CryptographicException(ay.bs(2005));
			}
			AsymmetricKeyAlgorithmId algorithm = key.jsyst;
			if (algorithm == AsymmetricKeyAlgorithmId.RSA)
			{
				if (keyAlgorithm != KeyAlgorithm.RSA)
				{
					throw new CryptographicException(ay.bs(1966));
				}
				RSAParameters rsaParameters = key.xblws().czbav();
				EnsureRsaKeyMatches(rsaParameters);
				return;
			}
			if (algorithm == AsymmetricKeyAlgorithmId.DSA)
			{
				if (keyAlgorithm != KeyAlgorithm.DSA)
				{
					throw new CryptographicException(ay.bs(113));
				}
				DSAParameters dsaParameters = key.xblws().iwcyh();
				EnsureDsaKeyMatches(dsaParameters);
				return;
			}
			EnsureGenericKeyMatches(key);
		}

		/// <summary>
		/// The certificate's algorithm is mapped through hsrhs.qssbk and must equal the key's id.
		/// The wiljz flag is then checked, and finally the certificate's public key bytes (coqof)
		/// are compared with the key's rnwue bytes.
		/// </summary>
		private void EnsureGenericKeyMatches(fyltz key)
		{
			AsymmetricKeyAlgorithmId actual = key.jsyst;
			AsymmetricKeyAlgorithmId expected = hsrhs.qssbk(xzjdc);
			if (actual != expected)
			{
				throw new CryptographicException(lhlau.xctbw(ay.bs(84), hsrhs.tgvxo(expected)));
			}
			if (key.wiljz)
			{
				throw new CryptographicException(ay.bs(2005));
			}
			if (!eafbk.kopvn(coqof(), key.rnwue()))
			{
				throw new CryptographicException(ay.bs(1832));
			}
		}

		/// <summary>
		/// This and the next two methods assign a key without persisting it, so the key is only
		/// checked and kept in memory.
		/// </summary>
		public void brspw(AsymmetricAlgorithm algorithm)
		{
			ulydk(algorithm, false);
		}

		public void ceodm(uphtp key)
		{
			ssktr(key, false);
		}

		public void hoily(fyltz key)
		{
			setvx(key, false);
		}

		public void ulydk(AsymmetricAlgorithm algorithm, bool persist)
		{
			if (algorithm == null)
			{
				throw new ArgumentNullException(ay.bs(55));
			}
			// The algorithm object is wrapped by fyltz.ruqjc before the shared setvx path runs.
			fyltz key = fyltz.ruqjc(algorithm, false);
			setvx(key, persist);
		}

		public void ssktr(uphtp keyData, bool persist)
		{
			if (keyData == null)
			{
				throw new ArgumentNullException(ay.bs(55));
			}
			fyltz key = new fyltz();
			key.pjdzj(keyData);
			setvx(key, persist);
		}

		/// <summary>
		/// When persist is false, the key is checked and stored. When persist is true, rvzjp.auzrg
		/// must hold and the process must run on Windows. A key that already has CspParameters is
		/// checked and linked through kbgyw.lnegv. Any other key is imported by epbfp with gknat
		/// set and auzhj taken from bwwsb.ulqyo.
		/// </summary>
		public void setvx(fyltz key, bool persist)
		{
			if (!persist)
			{
				EnsureKeyMatches(key);
				assignedKey = key;
				return;
			}
			if (!rvzjp.auzrg || !OperatingSystem.IsWindows())
			{
				throw new CryptographicException(ay.bs(34));
			}
			CspParameters cspParameters = key.gkxzv();
			if (cspParameters != null)
			{
				EnsureKeyMatches(key);
				kbgyw.lnegv(this, cspParameters);
				assignedKey = key;
				return;
			}
			ldzlv options = new ldzlv();
			options.gknat = true;
			options.auzhj = bwwsb.ulqyo;
			epbfp(key, options);
		}

		[SupportedOSPlatform("windows")]
		public void fwhme(AsymmetricAlgorithm algorithm, ldzlv options = null)
		{
			if (algorithm == null)
			{
				throw new ArgumentNullException(ay.bs(55));
			}
			if (!rvzjp.auzrg)
			{
				throw new CryptographicException(ay.bs(34));
			}
			fyltz key = fyltz.ruqjc(algorithm, false);
			epbfp(key, options);
		}

		[SupportedOSPlatform("windows")]
		public void jzltx(uphtp keyData, ldzlv options = null)
		{
			if (keyData == null)
			{
				throw new ArgumentNullException(ay.bs(55));
			}
			if (!rvzjp.auzrg)
			{
				throw new CryptographicException(ay.bs(34));
			}
			fyltz key = new fyltz();
			key.pjdzj(keyData);
			epbfp(key, options);
		}

		[SupportedOSPlatform("windows")]
		public void epbfp(fyltz key, ldzlv options = null)
		{
			if (key == null)
			{
				throw new ArgumentNullException(ay.bs(55));
			}
			if (!rvzjp.auzrg)
			{
				throw new CryptographicException(ay.bs(34));
			}
			EnsureKeyMatches(key);
			uphtp keyData = key.qpcxo();
			ujhmr.vgfct().togta(this, keyData, options);
			assignedKey = key;
		}

		/// <summary>
		/// Gives the hex text of lookv's bytes with every occurrence of the ay.bs(14634) string
		/// removed.
		/// </summary>
		internal string bkwvp()
		{
			return BitConverter.ToString(parsedCertificate.lookv()).Replace(ay.bs(14634), "");
		}

		/// <summary>
		/// When pqttk.klvip is false, a new random GUID string is returned on every call; otherwise
		/// the value comes from bkwvp.
		/// </summary>
		internal string fhqck()
		{
			if (!pqttk.klvip)
			{
				Guid guid = Guid.NewGuid();
				return guid.ToString();
			}
			return bkwvp();
		}

		public static rokfx reslb(string path, string password)
		{
			// Loads with the default option set ylsmu | uxfrq.
			return exyjd(path, password, lcwhx.ylsmu | lcwhx.uxfrq);
		}

		public static rokfx tnhhp(byte[] data, string password)
		{
			return tqwjk(data, password, lcwhx.ylsmu | lcwhx.uxfrq);
		}

		public static rokfx exyjd(string path, string password, lcwhx options)
		{
			if (path == null)
			{
				throw new ArgumentNullException(ay.bs(10167));
			}
			if (password == null)
			{
				throw new ArgumentNullException(ay.bs(244));
			}
			// The whole file is read into one buffer and the stream is closed before parsing
			// begins.
			FileStream fileStream = dawxz.mzqyf(path);
			byte[] array = new byte[fileStream.Length];
			fileStream.Read(array, 0, array.Length);
			fileStream.Close();
			return tqwjk(array, password, options);
		}

		/// <summary>
		/// With rvzjp.auzrg on Windows, the data is opened as a uaofj store and the first
		/// certificate from dokvy is used. The store is attached to the result so that disposing
		/// the result frees it. Everywhere else the data is loaded into X509Certificate2 using
		/// flags from izfuq, and the resulting certificate must have a private key.
		/// </summary>
		public static rokfx tqwjk(byte[] data, string password, lcwhx options)
		{
			if (data == null)
			{
				throw new ArgumentNullException(ay.bs(11966));
			}
			if (password == null)
			{
				throw new ArgumentNullException(ay.bs(244));
			}
			if (rvzjp.auzrg && OperatingSystem.IsWindows())
			{
				uaofj store = uaofj.euaac(data, password, options);
				rokfx[] array = store.dokvy(rhywg.ruzof);
				if (array == null || array.Length == 0)
				{
					// The store would otherwise leak, because no certificate exists to own it.
					store.Dispose();
					throw new yxwfr(ay.bs(253));
				}
				rokfx result = array[0];
				result.lezpb(store);
				// eycow(true) runs only when bqfml is not set; izfuq maps bqfml to PersistKeySet.
				if ((options & lcwhx.bqfml) == 0)
				{
					result.eycow(true);
				}
				return result;
			}
			X509Certificate2 x509Certificate;
			try
			{
				x509Certificate = new X509Certificate2(data, password, izfuq(options));
			}
			catch (CryptographicException ex)
			{
				// ooznx.ryqxh may translate the platform error into another exception; otherwise
				// the original is rethrown with its stack intact.
				if (ooznx.ryqxh(ex, out Exception value))
				{
					throw value;
				}
				throw;
			}
			rokfx certificate = new rokfx();
			certificate.jqboy(x509Certificate, true);
			if (!certificate.dbrfe())
			{
				throw new yxwfr(ay.bs(205));
			}
			return certificate;
		}

		/// <summary>
		/// Maps the option bits onto storage flags. Exportable is added only when pqttk.logmp is
		/// false or pqttk.wjqbu is true. For example, ylsmu | uxfrq on such a platform gives
		/// DefaultKeySet | Exportable | UserKeySet.
		/// </summary>
		internal static X509KeyStorageFlags izfuq(lcwhx options)
		{
			X509KeyStorageFlags flags = X509KeyStorageFlags.DefaultKeySet;
			if (!pqttk.logmp || pqttk.wjqbu)
			{
				if ((options & lcwhx.ylsmu) != 0)
				{
					flags |= X509KeyStorageFlags.Exportable;
				}
			}
			if ((options & lcwhx.ftspe) != 0)
			{
				flags |= X509KeyStorageFlags.MachineKeySet;
			}
			if ((options & lcwhx.uxfrq) != 0)
			{
				flags |= X509KeyStorageFlags.UserKeySet;
			}
			if ((options & lcwhx.hvupn) != 0)
			{
				flags |= X509KeyStorageFlags.UserProtected;
			}
			if ((options & lcwhx.bqfml) != 0)
			{
				flags |= X509KeyStorageFlags.PersistKeySet;
			}
			return flags;
		}

		public void jmvvi(string path)
		{
			ymhak(path, bxlmy.bszhn, null);
		}

		public void bvkra(Stream output)
		{
			oyazo(output, bxlmy.bszhn, null);
		}

		public void lsqto(string path, bxlmy format)
		{
			ymhak(path, format, null);
		}

		public void zxrbo(Stream output, bxlmy format)
		{
			oyazo(output, format, null);
		}

		public void ymhak(string path, bxlmy format, string password)
		{
			using (Stream stream = dawxz.iwkrv(path))
			{
				oyazo(stream, format, password);
			}
		}

		/// <summary>
		/// bszhn and kloac write only the certificate bytes and ignore the password. pmzvz builds a
		/// PFX that includes the private key, and any other format throws. kloac output is then
		/// wrapped as text.
		/// </summary>
		public void oyazo(Stream output, bxlmy format, string password)
		{
			byte[] array;
			if (format == bxlmy.bszhn || format == bxlmy.kloac)
			{
				array = fypoj();
			}
			else if (format == bxlmy.pmzvz)
			{
				// Curve25519 is always refused, and ED25519 is refused when pqttk.ejzaq is true
				// and pqttk.ktsxk is false.
				if (keyAlgorithm == KeyAlgorithm.Curve25519)
				{
					throw new NotSupportedException(ay.bs(155) + keyAlgorithm.ToString() + ay.bs(352));
				}
				if (keyAlgorithm == KeyAlgorithm.ED25519 && pqttk.ejzaq && !pqttk.ktsxk)
				{
					throw new NotSupportedException(ay.bs(155) + keyAlgorithm.ToString() + ay.bs(336));
				}
				// With rvzjp.auzrg on Windows, lqgmt builds the PFX from the key's CspParameters
				// when it has them, and from exported key data when it does not.
				if (rvzjp.auzrg && OperatingSystem.IsWindows())
				{
					fyltz key = GetPrivateKey(true);
					CspParameters cspParameters = key.gkxzv();
					if (cspParameters != null)
					{
						array = lqgmt.dsnvd(this, cspParameters, password);
					}
					else
					{
						uphtp keyData = key.qpcxo();
						array = lqgmt.pkwai(this, keyData, password);
					}
				}
				else if (nativeCertificate != null && nativeCertificate.HasPrivateKey)
				{
					try
					{
						array = nativeCertificate.Export(X509ContentType.Pfx, password);
					}
					catch (NotSupportedException innerException)
					{
						throw new NotSupportedException(ay.bs(499), innerException);
					}
				}
				else
				{
					// Otherwise the private key is obtained silently, attached to a temporary copy
					// made from rawData via CopyWithPrivateKey, and exported. Only RSA, DSA and
					// ECDsa are handled here.
					uphtp keyData = eejjd(true).qpcxo();
					using (X509Certificate2 certificate = new X509Certificate2(rawData))
					{
						switch (keyAlgorithm)
						{
						case KeyAlgorithm.RSA:
							using (RSA rsa = RSA.Create())
							{
								rsa.ImportParameters(keyData.thcmn());
								using (X509Certificate2 withKey = RSACertificateExtensions.CopyWithPrivateKey(certificate, rsa))
								{
									array = withKey.Export(X509ContentType.Pfx, password);
								}
							}
							break;
						case KeyAlgorithm.DSA:
							using (DSA dsa = DSA.Create())
							{
								dsa.ImportParameters(keyData.qlgxy());
								using (X509Certificate2 withKey = DSACertificateExtensions.CopyWithPrivateKey(certificate, dsa))
								{
									array = withKey.Export(X509ContentType.Pfx, password);
								}
							}
							break;
						case KeyAlgorithm.ECDsa:
							// The ECDsa key is created from parameters that fnvgx.swomj produces
							// from the key data.
							using (ECDsa ecdsa = ECDsa.Create(fnvgx.swomj(keyData.jqfmk())))
							{
								using (X509Certificate2 withKey = ECDsaCertificateExtensions.CopyWithPrivateKey(certificate, ecdsa))
								{
									array = withKey.Export(X509ContentType.Pfx, password);
								}
							}
							break;
						default:
							throw new yxwfr(ay.bs(305));
						}
					}
				}
			}
			else
			{
				throw tfqxb.adzli(ay.bs(453), format, ay.bs(460));
			}
			// The markers written here are the same two strings that DecodePem searches for, with
			// the body encoded by odhwk.cjgtb between them.
			if (format == bxlmy.kloac)
			{
				using (MemoryStream targetStream = new MemoryStream())
				{
					using (StreamWriter streamWriter = new StreamWriter(targetStream, rldod.ozagv))
					{
						streamWriter.WriteLine(ay.bs(416));
						odhwk.cjgtb(streamWriter, array);
						streamWriter.WriteLine(ay.bs(412));
					}
					array = targetStream.ToArray();
				}
			}
			output.Write(array, 0, array.Length);
		}

		public void wpqve(string path, string password, PrivateKeyFormat format, bool silent)
		{
			using (Stream stream = dawxz.iwkrv(path))
			{
				hdaxj(stream, password, format, silent);
			}
		}

		/// <summary>
		/// GetPrivateKey throws when the assigned key is flagged by wiljz, so nothing is written to
		/// output in that case.
		/// </summary>
		public void hdaxj(Stream output, string password, PrivateKeyFormat format, bool silent)
		{
			pzrvo(silent).qpgme(output, password, format);
		}

		public uphtp pzrvo(bool silent)
		{
			return GetPrivateKey(silent).qpcxo();
		}

		/// <summary>
		/// A zero handle is rejected. A native certificate is created from the handle and is owned
		/// by this object.
		/// </summary>
		public rokfx(nint handle)
		{
			if (handle == IntPtr.Zero)
			{
				throw new ArgumentException(ay.bs(630), ay.bs(614));
			}
			jqboy(new X509Certificate2(handle), true);
		}

		/// <summary>
		/// Depending on pqttk.hsezk, the copy is made either from the object or from its Handle; in
		/// both cases the copy is owned by this object and reset on Dispose.
		/// </summary>
		public rokfx(X509Certificate certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(ay.bs(621));
			}
			if (!pqttk.hsezk())
			{
				jqboy(new X509Certificate2(certificate), true);
				return;
			}
			jqboy(new X509Certificate2(certificate.Handle), true);
		}

		public static implicit operator rokfx(X509Certificate certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(ay.bs(621));
			}
			return new rokfx(certificate);
		}

		/// <summary>
		/// With rvzjp.auzrg, a new native certificate is created from the handle. Otherwise, when a
		/// private key is available, the certificate goes through a PFX round trip whose password
		/// is the BitConverter text of bwwsb.rbtjk(32). A CryptographicException during that export
		/// is swallowed, and the result then falls back to a certificate without a key.
		/// </summary>
		public static implicit operator X509Certificate2(rokfx certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(ay.bs(621));
			}
			if (rvzjp.auzrg)
			{
				return new X509Certificate2(certificate.qyvue);
			}
			if (certificate.dbrfe())
			{
				using (MemoryStream memoryStream = new MemoryStream())
				{
					string password = BitConverter.ToString(bwwsb.rbtjk(32));
					bool exported = false;
					try
					{
						certificate.oyazo(memoryStream, bxlmy.pmzvz, password);
						exported = true;
					}
					catch (CryptographicException)
					{
					}
					if (exported)
					{
						return new X509Certificate2(memoryStream.ToArray(), password);
					}
				}
			}
			return new X509Certificate2(certificate.fypoj());
		}

		/// <summary>
		/// When ownsCertificate is false, the caller keeps responsibility for the native
		/// certificate and DisposeCore leaves it alone.
		/// </summary>
		internal static rokfx srddl(X509Certificate2 certificate, bool ownsCertificate)
		{
			rokfx result = new rokfx();
			result.jqboy(certificate, ownsCertificate);
			return result;
		}

		/// <summary>
		/// The key data is stored directly in privateKey, so EnsureKeyMatches never checks it.
		/// </summary>
		internal static rokfx ufipj(byte[] data, uphtp keyData, bool option)
		{
			rokfx result = new rokfx(data);
			result.creationOption = option;
			if (keyData != null)
			{
				fyltz key = new fyltz();
				key.pjdzj(keyData);
				result.privateKey = key;
			}
			return result;
		}

		/// <summary>
		/// The copy shares rawData and the parsed object. The native certificate, cached keys,
		/// assigned key and tag are not carried over.
		/// </summary>
		internal rokfx clfet()
		{
			return new rokfx(rawData, parsedCertificate, certificateFriendlyName);
		}

		/// <summary>
		/// akqlx must run first; nativeCertificate is assigned afterwards so that the parsed state
		/// is already complete.
		/// </summary>
		private void jqboy(X509Certificate2 certificate, bool ownsCertificate)
		{
			string name = certificate.FriendlyName;
			akqlx(certificate.GetRawCertData(), null, name);
			nativeCertificate = certificate;
			ownsNativeCertificate = ownsCertificate;
		}

		/// <summary>
		/// Shared initializer; the data is parsed only when no parsed form is passed in.
		/// </summary>
		private void akqlx(byte[] data, mepal parsed, string friendlyName)
		{
			rawData = data;
			certificateFriendlyName = friendlyName;
			parsedCertificate = parsed ?? new mepal(data);
			keyAlgorithm = parsedCertificate.mivcq.eqjli();
		}

		/// <summary>
		/// Only the first block is used: the begin marker is located, then the first end marker
		/// after it, and everything from the begin marker through the end marker is decoded by
		/// odhwk.djjbm. For example, in "junk BEGIN body END tail" the leading junk and the tail
		/// are ignored. A missing marker throws yxwfr, and bad encoding is rethrown as yxwfr with
		/// the FormatException inside.
		/// </summary>
		private static byte[] DecodePem(byte[] data)
		{
			string beginMarker = ay.bs(416);
			string endMarker = ay.bs(412);
			string text = rldod.yerhc.GetString(data, 0, data.Length);
			int start = text.IndexOf(beginMarker, 0);
			if (start < 0)
			{
				throw new yxwfr(ay.bs(601));
			}
			int end = text.IndexOf(endMarker, start + beginMarker.Length);
			if (end < 0)
			{
				throw new yxwfr(ay.bs(601));
			}
			text = text.Substring(start, end + endMarker.Length - start);
			try
			{
				return odhwk.djjbm(text);
			}
			catch (FormatException innerException)
			{
				throw new yxwfr(ay.bs(568), innerException);
			}
		}

		public KeyAlgorithm xzjdc => keyAlgorithm;

		public SignatureHashAlgorithm znvpn()
		{
			return parsedCertificate.agrew.clveo();
		}

		internal pbrvz liueg()
		{
			return parsedCertificate.agrew;
		}

		/// <summary>
		/// An absent extension, or one without a value, gives null. Otherwise the value is decoded
		/// through geiez.ipmdr and pqirc is called before the result is returned.
		/// </summary>
		public ilcrr wzijr()
		{
			egqmp extension = mbntk(ay.bs(534));
			if (extension == null)
			{
				return null;
			}
			ilcrr result = new ilcrr();
			geiez.ipmdr(result, extension.heejl);
			result.pqirc();
			return result;
		}

		public waqtg bbjkn()
		{
			egqmp extension = mbntk(ay.bs(512));
			if (extension == null)
			{
				return null;
			}
			waqtg result = new waqtg();
			geiez.ipmdr(result, extension.heejl);
			result.pqirc();
			return result;
		}

		public eoehg ztgyg()
		{
			return parsedCertificate.jakti;
		}

		public string ulshm()
		{
			return ztgyg().ToString();
		}

		public eoehg wwvfv()
		{
			return parsedCertificate.ghuar;
		}

		public string dsbmm()
		{
			return wwvfv().ToString();
		}

		public byte[] coqof()
		{
			return parsedCertificate.iytms();
		}

		public byte[] xvelb()
		{
			return parsedCertificate.mivcq.rhfhs;
		}

		internal pbrvz ehacu()
		{
			return parsedCertificate.mivcq;
		}

		internal string egfkp()
		{
			return hsrhs.hizgd(parsedCertificate.mivcq);
		}

		/// <summary>
		/// Builds the public key description for the certificate's algorithm. ED25519 uses an
		/// identifier built from ay.bs(754) together with the raw public key bytes; unsupported
		/// algorithms throw.
		/// </summary>
		public ldfto wbgel()
		{
			switch (keyAlgorithm)
			{
			case KeyAlgorithm.DSA:
				return new ldfto(bcjaz());
			case KeyAlgorithm.RSA:
				return new ldfto(glrgg());
			case KeyAlgorithm.ECDsa:
			{
				pbrvz algorithm = ehacu();
				byte[] publicKeyData = coqof();
				return new ldfto(algorithm, publicKeyData);
			}
			case KeyAlgorithm.ED25519:
			{
				pbrvz algorithm = pbrvz.gibxl((mnvxa)ay.bs(754), null);
				byte[] publicKeyData = coqof();
				return new ldfto(algorithm, publicKeyData);
			}
			default:
				throw new NotSupportedException(ay.bs(766));
			}
		}

		public byte[] jxyly()
		{
			egqmp extension = mbntk(ay.bs(694));
			if (extension == null)
			{
				return null;
			}
			// Returns null when the extension is absent.
			return izkvg.uyevp(extension.heejl).fobin;
		}

		public byte[] ytiar()
		{
			egqmp extension = mbntk(ay.bs(672));
			if (extension == null)
			{
				return null;
			}
			iaeps identifier = new iaeps();
			geiez.ipmdr(identifier, extension.heejl);
			return identifier.beewq;
		}

		public string tkyil()
		{
			return wwvfv().yioxy();
		}

		/// <summary>
		/// Collects the gbjwe names and the IP addresses from the ay.bs(682) extension. If none are
		/// found and the extension's vdabs is set, the result is empty. Otherwise the method falls
		/// back to a single name from tkyil, or to an empty array.
		/// </summary>
		public string[] lgvmr()
		{
			egqmp extension = mbntk(ay.bs(682));
			if (extension != null)
			{
				xjgkq names = new xjgkq();
				geiez.ipmdr(names, extension.heejl);
				List<string> list = new List<string>();
				foreach (string name in names.uqoqf(wtiir.gbjwe))
				{
					list.Add(name);
				}
				foreach (IPAddress address in names.cfocg())
				{
					list.Add(address.ToString());
				}
				if (list.Count > 0)
				{
					return list.ToArray();
				}
				if (extension.vdabs)
				{
					return new string[0];
				}
			}
			string commonName = tkyil();
			if (commonName != null)
			{
				return new string[] { commonName };
			}
			return new string[0];
		}

		/// <summary>
		/// Same fallback rules as lgvmr, but it collects rxqsw names and its fallback is
		/// wwvfv().dgucx().
		/// </summary>
		public string[] dvvvw()
		{
			egqmp extension = mbntk(ay.bs(682));
			if (extension == null)
			{
				return wwvfv().dgucx();
			}
			xjgkq names = new xjgkq();
			geiez.ipmdr(names, extension.heejl);
			List<string> list = new List<string>();
			foreach (string name in names.uqoqf(wtiir.rxqsw))
			{
				list.Add(name);
			}
			if (list.Count > 0)
			{
				return list.ToArray();
			}
			if (extension.vdabs)
			{
				return new string[0];
			}
			return wwvfv().dgucx();
		}

		/// <summary>
		/// Returns null, not an empty array, when the extension is absent or nothing matched and
		/// vdabs is false.
		/// </summary>
		private string[] GetAlternativeNames(wtiir nameType)
		{
			egqmp extension = mbntk(ay.bs(682));
			if (extension == null)
			{
				return null;
			}
			xjgkq names = new xjgkq();
			geiez.ipmdr(names, extension.heejl);
			List<string> list = new List<string>();
			foreach (string name in names.uqoqf(nameType))
			{
				list.Add(name);
			}
			if (list.Count > 0)
			{
				return list.ToArray();
			}
			if (extension.vdabs)
			{
				return new string[0];
			}
			return null;
		}

		/// <summary>
		/// Matches hostName against the rxqsw names as an exact, case-insensitive comparison. When
		/// nothing matches and vdabs is set, the answer is false; otherwise wwvfv().cwafv decides.
		/// </summary>
		internal bool pbhhe(string hostName)
		{
			egqmp extension = mbntk(ay.bs(682));
			if (extension == null)
			{
				return wwvfv().cwafv(hostName);
			}
			xjgkq names = new xjgkq();
			geiez.ipmdr(names, extension.heejl);
			string[] dnsNames = names.uqoqf(wtiir.rxqsw);
			for (int i = 0; i < dnsNames.Length; i++)
			{
				if (string.Compare(dnsNames[i], hostName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return true;
				}
			}
			if (extension.vdabs)
			{
				return false;
			}
			return wwvfv().cwafv(hostName);
		}

		/// <summary>
		/// An extension that is present but has no value is reported as absent.
		/// </summary>
		internal egqmp mbntk(string oid)
		{
			egqmp extension = bfqym[oid];
			if (extension == null || extension.heejl == null)
			{
				return null;
			}
			return extension;
		}

		/// <summary>
		/// Unlike the other lookups, a missing extension yields a default-constructed mcqpn rather
		/// than null.
		/// </summary>
		internal mcqpn xljst()
		{
			egqmp extension = bfqym[ay.bs(660)];
			mcqpn constraints = new mcqpn();
			if (extension != null)
			{
				geiez.ipmdr(constraints, extension.heejl);
			}
			return constraints;
		}

		public byte[] cimga()
		{
			return parsedCertificate.jskqo();
		}

		public DateTime tdyad()
		{
			return parsedCertificate.vcxrx;
		}

		public DateTime hiibr()
		{
			return parsedCertificate.fcqxa;
		}

		public byte[] lorre()
		{
			return ppntl.otefn(HashingAlgorithmId.SHA1, rawData);
		}

		public byte[] fypoj()
		{
			return eafbk.qbxkf(rawData);
		}

		/// <summary>
		/// Uppercase hex of the SHA-1 hash of rawData, with the ay.bs(14634) separator removed.
		/// </summary>
		public string nevut
		{
			get
			{
				byte[] hash = ppntl.otefn(HashingAlgorithmId.SHA1, rawData);
				return BitConverter.ToString(hash, 0, hash.Length).Replace(ay.bs(14634), "").ToUpperInvariant();
			}
		}

		/// <summary>
		/// Compares against local DateTime.Now. The start (hiibr) is inclusive and the end (tdyad)
		/// is exclusive, so at exactly tdyad() the result is false.
		/// </summary>
		public bool gxkqm()
		{
			DateTime now = DateTime.Now;
			DateTime validFrom = hiibr();
			DateTime validTo = tdyad();
			if (validFrom <= now)
			{
				return now < validTo;
			}
			return false;
		}

		/// <summary>
		/// A missing extension is treated as allowing all nine jolut flags.
		/// </summary>
		public jolut wbtqj()
		{
			lpqpf usage = new lpqpf();
			egqmp extension = mbntk(ay.bs(670));
			if (extension == null || extension.heejl == null)
			{
				return jolut.ebxmt | jolut.uueqp | jolut.yothk | jolut.wnxsm | jolut.gqawu | jolut.tsnxn | jolut.edndx | jolut.rfhop | jolut.pohoy;
			}
			geiez.ipmdr(usage, extension.heejl);
			return (jolut)usage.rsbiv();
		}

		[Obsolete("The GetUsage method has been deprecated. Please use GetEnhancedUsage method instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public string[] rjatb()
		{
			return jgfyc();
		}

		/// <summary>
		/// Returns null when the extension is absent; otherwise each entry's blpuq value, in order.
		/// </summary>
		public string[] jgfyc()
		{
			wkebm usages = new wkebm();
			egqmp extension = mbntk(ay.bs(648));
			if (extension == null)
			{
				return null;
			}
			geiez.ipmdr(usages, extension.heejl);
			string[] result = new string[usages.Count];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = usages[i].blpuq;
			}
			return result;
		}

		/// <summary>
		/// When pqttk.klvip is set, the getter returns the dsbmm() name instead of the stored one.
		/// The setter works only on Windows and updates both the native certificate and the stored
		/// name, so a native certificate created later also picks up the new name.
		/// </summary>
		public string dtrvz
		{
			get
			{
				if (pqttk.klvip)
				{
					return dsbmm();
				}
				return certificateFriendlyName;
			}
			set
			{
				if (!OperatingSystem.IsWindows())
				{
					throw new NotSupportedException(ay.bs(882));
				}
				if (nativeCertificate != null)
				{
					nativeCertificate.FriendlyName = value;
				}
				certificateFriendlyName = value;
			}
		}

		public object djqjn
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

		/// <summary>
		/// Throws unless the algorithm is DSA and xvelb yields non-empty parameter bytes.
		/// </summary>
		public DSAParameters bcjaz()
		{
			if (keyAlgorithm != KeyAlgorithm.DSA)
			{
				throw new yxwfr(ay.bs(861));
			}
			byte[] parameters = xvelb();
			if (parameters.Length == 0)
			{
				throw new yxwfr(ay.bs(810));
			}
			return wfyvj(parameters);
		}

		/// <summary>
		/// Y is decoded from the certificate's public key bytes; the assembled result is then
		/// passed through vyiyz.rgydb.
		/// </summary>
		internal DSAParameters wfyvj(byte[] parameters)
		{
			DSAParameters result = jvxwg.ouurm(parameters);
			byte[] publicKeyData = coqof();
			if (publicKeyData == null || publicKeyData.Length == 0)
			{
				throw new yxwfr(ay.bs(861));
			}
			result.Y = djhac.oafvh(publicKeyData).fobin;
			result = vyiyz.rgydb(result);
			return result;
		}

		public RSAParameters glrgg()
		{
			if (keyAlgorithm != KeyAlgorithm.RSA)
			{
				throw new yxwfr(ay.bs(1000));
			}
			byte[] publicKeyData = coqof();
			if (publicKeyData == null || publicKeyData.Length == 0)
			{
				throw new yxwfr(ay.bs(1000));
			}
			// The public key bytes are decoded as a jdjjn structure and converted into
			// RSAParameters.
			jdjjn rsaKey = new jdjjn();
			geiez.ipmdr(rsaKey, publicKeyData);
			return rsaKey.zvbrr();
		}

		/// <summary>
		/// When includePrivate is false, only the public parameters from the certificate are
		/// returned. When it is true, the key comes from GetPrivateKey, so an assigned key wins.
		/// </summary>
		public RSAParameters rnfdj(bool includePrivate, bool silent)
		{
			if (keyAlgorithm != KeyAlgorithm.RSA)
			{
				throw new yxwfr(ay.bs(1000));
			}
			if (!includePrivate)
			{
				return glrgg();
			}
			return GetPrivateKey(silent).qpcxo().thcmn();
		}

		public DSAParameters yqvtx(bool includePrivate, bool silent)
		{
			if (keyAlgorithm != KeyAlgorithm.DSA)
			{
				throw new yxwfr(ay.bs(861));
			}
			if (!includePrivate)
			{
				return bcjaz();
			}
			return GetPrivateKey(silent).qpcxo().qlgxy();
		}

		public bool dbrfe()
		{
			return slucs(true);
		}

		/// <summary>
		/// If assignedKey is set, it alone decides. Otherwise the lqgmt lookup runs, and only while
		/// privateKey is null, so a failed lookup is repeated on the next call. A true found flag
		/// answers true even when no key object came back.
		/// </summary>
		internal bool slucs(bool silent)
		{
			if (assignedKey != null)
			{
				return !assignedKey.wiljz;
			}
			if (privateKey == null)
			{
				privateKey = lqgmt.meswy(this, silent, false, out bool found);
				if (found)
				{
					return true;
				}
			}
			return privateKey != null;
		}

		/// <summary>
		/// Ignores assignedKey and asks lqgmt.kdybb with silent set to true.
		/// </summary>
		internal uphtp apxbz()
		{
			if (privateKey == null)
			{
				privateKey = lqgmt.kdybb(this, true, false);
			}
			if (privateKey == null)
			{
				return null;
			}
			return privateKey.qpcxo();
		}

		internal fyltz qcwex()
		{
			return privateKey;
		}

		/// <summary>
		/// An assigned key flagged by wiljz throws instead of falling back to a looked-up key. A
		/// looked-up key is cached after the first call.
		/// </summary>
		private fyltz GetPrivateKey(bool silent)
		{
			if (assignedKey != null)
			{
				if (assignedKey.wiljz)
				{
					throw new CryptographicException(ay.bs(949));
				}
				return assignedKey;
			}
			if (privateKey == null)
			{
				privateKey = lqgmt.kdybb(this, silent, true);
			}
			return privateKey;
		}

		/// <summary>
		/// An assigned private key also serves the public operations, such as verification and
		/// encryption.
		/// </summary>
		private fyltz GetPublicKey()
		{
			if (assignedKey != null)
			{
				return assignedKey;
			}
			if (publicKey == null)
			{
				publicKey = lqgmt.npzib(this);
			}
			return publicKey;
		}

		public fyltz eejjd(bool silent)
		{
			return GetPrivateKey(silent).jqekw();
		}

		public fyltz nmlvh()
		{
			return GetPublicKey().jqekw();
		}

		/// <summary>
		/// Examples: a 256-byte RSA modulus gives 2048, and a 128-byte DSA P gives 1024. ED25519 is
		/// always 256. For ECDsa the size comes from the curve name, and a result of 0 means the
		/// curve is unknown, which throws.
		/// </summary>
		public int srjwo()
		{
			if (!keySize.HasValue)
			{
				switch (keyAlgorithm)
				{
				case KeyAlgorithm.DSA:
				{
					DSAParameters dsaParameters = bcjaz();
					keySize = dsaParameters.P.Length * 8;
					break;
				}
				case KeyAlgorithm.RSA:
				{
					RSAParameters rsaParameters = glrgg();
					keySize = rsaParameters.Modulus.Length * 8;
					break;
				}
				case KeyAlgorithm.ED25519:
					keySize = 256;
					break;
				case KeyAlgorithm.ECDsa:
				{
					int bits = hsrhs.whadp(hsrhs.hizgd(ehacu()));
					if (bits == 0)
					{
						throw new NotSupportedException(ay.bs(766));
					}
					keySize = bits;
					break;
				}
				default:
					throw new NotSupportedException(ay.bs(766));
				}
			}
			return keySize.Value;
		}

		internal int evywv()
		{
			// Rounds up to whole bytes; for example, 521 bits gives (521 + 7) / 8 = 66.
			return (srjwo() + 7) / 8;
		}

		public bool eeems(byte[] hash, SignatureHashAlgorithm algorithm, byte[] signature)
		{
			if (hash == null)
			{
				throw new ArgumentNullException(ay.bs(916));
			}
			if (signature == null)
			{
				throw new ArgumentNullException(ay.bs(921));
			}
			// The hash length must fit the algorithm before the public key is used.
			CheckHashLength(hash, algorithm);
			return GetPublicKey().yivlr(hash, algorithm, signature);
		}

		internal bool othcb(byte[] hash, byte[] signature, nquus parameters)
		{
			if (hash == null)
			{
				throw new ArgumentNullException(ay.bs(916));
			}
			if (signature == null)
			{
				throw new ArgumentNullException(ay.bs(921));
			}
			return GetPublicKey().akzej(hash, signature, parameters);
		}

		public bool gpptk(byte[] data, byte[] signature)
		{
			return aklrr(data, signature, null);
		}

		public bool aklrr(byte[] data, byte[] signature, nquus parameters)
		{
			if (data == null)
			{
				throw new ArgumentNullException(ay.bs(899));
			}
			if (signature == null)
			{
				throw new ArgumentNullException(ay.bs(921));
			}
			return GetPublicKey().rzknh(data, signature, parameters);
		}

		public byte[] awxni(byte[] hash, SignatureHashAlgorithm algorithm, bool silent)
		{
			if (hash == null)
			{
				throw new ArgumentNullException(ay.bs(916));
			}
			// DSA accepts only SHA-1, ED25519 cannot sign a precomputed hash, and algorithms not
			// listed here are refused.
			switch (keyAlgorithm)
			{
			case KeyAlgorithm.DSA:
				if (algorithm != SignatureHashAlgorithm.SHA1)
				{
					throw new yxwfr(ay.bs(907));
				}
				break;
			case KeyAlgorithm.RSA:
			case KeyAlgorithm.ECDsa:
				break;
			case KeyAlgorithm.ED25519:
				throw new NotSupportedException(ay.bs(3143));
			default:
				throw new NotSupportedException(ay.bs(766));
			}
			CheckHashLength(hash, algorithm);
			return GetPrivateKey(silent).aojsn(hash, algorithm);
		}

		internal byte[] lutfj(byte[] data, nquus parameters)
		{
			if (data == null)
			{
				throw new ArgumentNullException(ay.bs(899));
			}
			// When no parameters are given, the private key lookup runs silently.
			bool silent = parameters != null ? parameters.vzvoa : true;
			return GetPrivateKey(silent).oekxr(data, parameters);
		}

		public byte[] vvpbb(byte[] data)
		{
			return aqwjy(data, null);
		}

		public byte[] aqwjy(byte[] data, nquus parameters)
		{
			if (data == null)
			{
				throw new ArgumentNullException(ay.bs(899));
			}
			bool silent = parameters != null ? parameters.vzvoa : true;
			return GetPrivateKey(silent).wqwrw(data, parameters);
		}

		/// <summary>
		/// Expected byte lengths: MD5 16, SHA-1 20, SHA-224 28, SHA-256 32, SHA-384 48, SHA-512 64,
		/// and MD5SHA1 36 (16 + 20). Any other algorithm throws.
		/// </summary>
		private static void CheckHashLength(byte[] hash, SignatureHashAlgorithm algorithm)
		{
			switch (algorithm)
			{
			case SignatureHashAlgorithm.MD5:
				if (hash.Length != 16)
				{
					throw new yxwfr(ay.bs(3300));
				}
				break;
			case SignatureHashAlgorithm.SHA1:
				if (hash.Length != 20)
				{
					throw new yxwfr(ay.bs(3286));
				}
				break;
			case SignatureHashAlgorithm.SHA224:
				if (hash.Length != 28)
				{
					throw new yxwfr(ay.bs(3274));
				}
				break;
			case SignatureHashAlgorithm.SHA256:
				if (hash.Length != 32)
				{
					throw new yxwfr(ay.bs(3232));
				}
				break;
			case SignatureHashAlgorithm.SHA384:
				if (hash.Length != 48)
				{
					throw new yxwfr(ay.bs(3222));
				}
				break;
			case SignatureHashAlgorithm.SHA512:
				if (hash.Length != 64)
				{
					throw new yxwfr(ay.bs(3212));
				}
				break;
			case SignatureHashAlgorithm.MD5SHA1:
				if (hash.Length != 36)
				{
					throw new yxwfr(ay.bs(3426));
				}
				break;
			default:
				throw new yxwfr(ay.bs(3416));
			}
		}

		public byte[] yzjgv(byte[] data)
		{
			return fcrfs(data, null);
		}

		/// <summary>
		/// Only RSA certificates can encrypt; DSA and ECDsa throw a distinct NotSupportedException.
		/// </summary>
		internal byte[] fcrfs(byte[] data, qhoxd parameters)
		{
			if (data == null)
			{
				throw new ArgumentNullException(ay.bs(3390));
			}
			switch (keyAlgorithm)
			{
			case KeyAlgorithm.DSA:
			case KeyAlgorithm.ECDsa:
				throw new NotSupportedException(ay.bs(3362));
			case KeyAlgorithm.RSA:
				return GetPublicKey().xkpsf(data, parameters);
			default:
				throw new NotSupportedException(ay.bs(766));
			}
		}

		public byte[] zbpid(byte[] data, bool silent)
		{
			qhoxd parameters = new qhoxd();
			parameters.wemrk = silent;
			return veitx(data, parameters);
		}

		internal byte[] veitx(byte[] data, qhoxd parameters)
		{
			if (data == null)
			{
				throw new ArgumentNullException(ay.bs(3390));
			}
			switch (keyAlgorithm)
			{
			case KeyAlgorithm.DSA:
			case KeyAlgorithm.ECDsa:
				throw new NotSupportedException(ay.bs(3362));
			case KeyAlgorithm.RSA:
				break;
			default:
				throw new NotSupportedException(ay.bs(766));
			}
			// Null parameters mean the private key lookup runs silently.
			bool silent = parameters == null ? true : parameters.wemrk;
			return GetPrivateKey(silent).cvngj(data, parameters);
		}

		public pbotf kzoru()
		{
			// Each of these overloads forwards to zokrq.etqtb with this certificate; the defaults
			// are vwxjz.mhjco and zxynf.hulxv.
			return zokrq.etqtb(vwxjz.mhjco, this, null, null, zxynf.hulxv);
		}

		public pbotf eidjl(zxynf options)
		{
			return zokrq.etqtb(vwxjz.mhjco, this, null, null, options);
		}

		public pbotf fgawm(string serverName, zxynf options)
		{
			return zokrq.etqtb(vwxjz.mhjco, this, null, serverName, options);
		}

		public pbotf dilib(string serverName, zxynf options, vwxjz usage)
		{
			return zokrq.etqtb(usage, this, null, serverName, options);
		}

		public ihnpv mpmye(glmjt chain, DateTime? validationTime)
		{
			if (chain == null)
			{
				throw new ArgumentNullException(ay.bs(3568));
			}
			return chain.bwufo(this, validationTime, true, null);
		}

		internal bool nyugb(rokfx issuer)
		{
			return parsedCertificate.omngw(issuer);
		}

		public void Dispose()
		{
			DisposeCore();
		}

		/// <summary>
		/// A native certificate is reset only when this object owns it. Fields are not cleared, so
		/// a second Dispose repeats the same calls.
		/// </summary>
		private void DisposeCore()
		{
			if (privateKey != null)
			{
				privateKey.Dispose();
			}
			if (publicKey != null)
			{
				publicKey.Dispose();
			}
			if (keyStore != null)
			{
				keyStore.Dispose();
			}
			if (ownsNativeCertificate && nativeCertificate != null)
			{
				nativeCertificate.Reset();
			}
		}

		internal void lezpb(uaofj store)
		{
			keyStore = store;
		}

		internal uaofj ushni()
		{
			return keyStore;
		}

		internal bool cezpi => flagged;

		internal void bjalj()
		{
			flagged = true;
		}

		/// <summary>
		/// When value is true, dbrfe runs first so that privateKey is loaded before unvgu is
		/// applied on Windows.
		/// </summary>
		internal void eycow(bool value)
		{
			if (value)
			{
				dbrfe();
			}
			if (privateKey != null && OperatingSystem.IsWindows())
			{
				privateKey.unvgu(value);
			}
		}

		/// <summary>
		/// Leaves everything unset; callers must follow up with jqboy or the xcyoy decoding
		/// sequence before using the instance.
		/// </summary>
		internal rokfx()
		{
		}

		/// <summary>
		/// A decode starts here with a fresh reader; uxgib and mobmi forward to it until fwgss
		/// finishes the decode.
		/// </summary>
		void xcyoy.msbop(brgsm input, bool constructed, int length)
		{
			asnReader = new omkwg();
			asnReader.msbop(input, constructed, length);
		}

		xcyoy xcyoy.uxgib(brgsm input, bool constructed, int length)
		{
			return asnReader.uxgib(input, constructed, length);
		}

		void xcyoy.mobmi(byte[] buffer, int offset, int count)
		{
			asnReader.mobmi(buffer, offset, count);
		}

		void xcyoy.fwgss()
		{
			asnReader.fwgss();
			byte[] data = asnReader.idmjn;
			// The decoded bytes must be non-empty and their first byte must have the high bit
			// clear. For example, 0x30 passes, while 0xA0 has bit 0x80 set and throws.
			if (data.Length == 0 || (data[0] & 128) != 0)
			{
				throw new CryptographicException(ay.bs(3572));
			}
			akqlx(data, null, null);
			asnReader = null;
		}

		/// <summary>
		/// Encodes by wrapping the fypoj bytes in an omkwg value for the writer.
		/// </summary>
		void xcyoy.bwtxc(rjchd writer)
		{
			omkwg encoded = new omkwg(fypoj());
			writer.yvidn(encoded);
		}

		/// <summary>
		/// A default hash id from the signature algorithm means no hash is used. SHA-1 and MD5 are
		/// replaced with SHA-256, so a SHA-1-signed certificate is identified by the SHA-256 hash
		/// of rawData.
		/// </summary>
		internal smfww umukf(ettlx identifier)
		{
			HashingAlgorithmId hashAlgorithm = parsedCertificate.agrew.cffsc(false);
			if (hashAlgorithm == default(HashingAlgorithmId))
			{
				return smfww.afcab(identifier);
			}
			if (hashAlgorithm == HashingAlgorithmId.SHA1 || hashAlgorithm == HashingAlgorithmId.MD5)
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
			}
			byte[] hash = ppntl.otefn(hashAlgorithm, rawData);
			return smfww.koaqn(identifier, hash);
		}
	}
}
