using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using ValidationOptions = Rebex.Internal.ValidationOptions;
using oclel = Rebex.Security.Certificates.CertificateChain;
using OcspResponse = Rebex.Security.Cryptography.X509Certificates.OcspResponse;
using ChannelBinding = Rebex.Security.Authentication.ChannelBinding;
using ChannelBindingSpecification = Rebex.Security.Authentication.ChannelBindingSpecification;

namespace przdo;

/// <summary>
/// Represents an X509 public key certificate.
/// </summary>
public sealed class vvfjp : IDisposable, npedv, xhzls
{
	private const string BasicConstraintsOid = "2.5.29.19";

	[NonSerialized]
	private X509Certificate2 nativeCertificate;

	[NonSerialized]
	private kaxsl certificateInfo;

	[NonSerialized]
	private bool ownsNativeCertificate;

	[NonSerialized]
	private KeyAlgorithm publicKeyAlgorithm;

	[NonSerialized]
	private ltfaq loadedPrivateKey;

	[NonSerialized]
	private ltfaq loadedPublicKey;

	[NonSerialized]
	private ltfaq assignedPrivateKey;

	[NonSerialized]
	private nlulb certificateStore;

	[NonSerialized]
	private bool marked;

	[NonSerialized]
	private bool privateKeyPreloaded;

	[NonSerialized]
	private int? keySize;

	[NonSerialized]
	private object tag;

	[NonSerialized]
	private mklxp decoder;

	[NonSerialized]
	private krgyz<OcspResponse> attachment;

	private byte[] rawData;

	private string friendlyName;

	internal X509Certificate2 xplbr()
	{
		return nativeCertificate;
	}

	internal X509Certificate2 gxlnb()
	{
		if (nativeCertificate == null)
		{
			nativeCertificate = macir.ydcqz(rawData);
			if (!roihn.kdmfw(friendlyName) && !xrpcj.zzkvt && OperatingSystem.IsWindows())
			{
				nativeCertificate.FriendlyName = friendlyName;
			}
			ownsNativeCertificate = true;
		}
		return nativeCertificate;
	}

	internal bool cqbhm => nmoql().Equals(yxket());

	internal krgyz<OcspResponse> erdzn
	{
		get
		{
			return attachment;
		}
		set
		{
			attachment = value;
		}
	}

	/// <summary>
	/// Gets the handle (HCERTSTORE) of the underlying CERT_CONTEXT structure.
	/// </summary>
	public nint vjkzz => niaat.wuckd(gxlnb());

	/// <inheritdoc />
	public ueepd utuhj => certificateInfo.wxujy;

	/// <summary>
	/// Initializes a new instance of the <see cref="T:Rebex.Security.Certificates.Certificate" /> class from an X509 certificate in the ASN.1 DER or Base64/PEM encoding.
	/// </summary>
	/// <param name="certificate">X509 certificate in the ASN.1 DER or Base64/PEM encoding.</param>
	public vvfjp(byte[] certificate)
		: this(certificate, fromCertificateData: false)
	{
	}

	private vvfjp(byte[] certificate, bool fromCertificateData)
	{
		if (certificate == null)
		{
			throw new ArgumentNullException("certificate");
		}
		if (certificate.Length == 0)
		{
			throw new ArgumentException(bg.ck(30193), "certificate");
		}
		// Anything not starting with 0x30 (the DER SEQUENCE tag) is treated as PEM text; a DER
		// blob with leading junk would take the PEM path and fail there.
		if (certificate[0] != 48)
		{
			certificate = DecodePem(certificate);
		}
		else
		{
			// The DER input goes through mzwzo.wojkx before it is stored, the same call cdrgx
			// applies on the way out.
			certificate = mzwzo.wojkx(certificate);
		}
		kaxsl info;
		if (fromCertificateData)
		{
			// The stream path accepts more than certificates: when kaxsl.kxclw cannot parse the
			// bytes, they are probed as PFX or PKCS#7 and the certificate inside is pulled out.
			info = ParseCertificateData(ref certificate);
		}
		else
		{
			try
			{
				info = new kaxsl(certificate);
			}
			catch (CryptographicException ex)
			{
				throw new dacgo(bg.ck(30206), ex);
			}
		}
		Initialize(certificate, info, null);
	}

	/// <summary>
	/// Replaces data with the raw certificate bytes when they came from a PFX or PKCS#7 container,
	/// so Initialize stores the certificate and not the container.
	/// </summary>
	private static kaxsl ParseCertificateData(ref byte[] data)
	{
		kaxsl info = kaxsl.kxclw(data);
		if (info != null)
		{
			return info;
		}
		X509Certificate x509Certificate = null;
		oclel pkcs7 = null;
		X509ContentType certContentType = X509ContentType.Unknown;
		byte[] rawCertificate;
		try
		{
			certContentType = X509Certificate2.GetCertContentType(data);
			switch (certContentType)
			{
			case X509ContentType.Pfx:
				// The PFX is opened with a null password, so only packages that open without one
				// get this far.
				x509Certificate = macir.ljqqv(data, null, X509KeyStorageFlags.DefaultKeySet);
				rawCertificate = x509Certificate.GetRawCertData();
				break;
			case X509ContentType.Pkcs7:
				pkcs7 = oclel.LoadPkcs7(new MemoryStream(data, writable: false));
				// Only the first certificate that LeafCertificate returns from the PKCS#7 bag is used; any
				// others are ignored.
				rawCertificate = pkcs7.LeafCertificate?.rawData;
				break;
			default:
				rawCertificate = null;
				break;
			}
		}
		catch (Exception inner)
		{
			// Where xrpcj.zzkvt is set, a CryptographicException from content-type detection is
			// reported as an invalid certificate rather than as an unsupported format.
			if (certContentType == X509ContentType.Unknown && inner is CryptographicException && xrpcj.zzkvt)
			{
				throw new dacgo(bg.ck(30206), inner);
			}
			throw new dacgo(bg.ck(30110), inner);
		}
		finally
		{
			// Reset releases the native handle of the temporary certificate; its raw bytes were
			// already copied into rawCertificate.
			if (x509Certificate != null)
			{
				x509Certificate.Reset();
			}
			pkcs7?.Dispose();
		}
		// Content that is neither PFX nor PKCS#7, or a PKCS#7 with no certificate, ends up here.
		if (rawCertificate == null)
		{
			throw new dacgo(bg.ck(30206));
		}
		data = rawCertificate;
		return new kaxsl(rawCertificate);
	}

	private vvfjp(byte[] certificate, kaxsl info, string name)
	{
		if (certificate == null)
		{
			throw new ArgumentNullException("certificate");
		}
		Initialize(certificate, info, name);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="T:Rebex.Security.Certificates.Certificate" /> class from an X509 certificate stored in a file.
	/// </summary>
	/// <param name="path">The path to the file with the X509 certificate in the ASN.1 DER or Base64/PEM encoding.</param>
	public static vvfjp aetsb(string path)
	{
		if (path == null)
		{
			throw new ArgumentNullException("path");
		}
		using System.IO.Stream stream = gcjxi.oaaqf(path);
		return qfaog(stream);
	}

	/// <summary>
	/// Loads certificate from a stream.
	/// </summary>
	/// <param name="stream">A stream containing an X509 certificate in the ASN.1 DER or Base64/PEM encoding.</param>
	public static vvfjp qfaog(System.IO.Stream stream)
	{
		if (stream == null)
		{
			throw new ArgumentNullException("stream");
		}
		// The read is capped at 32767 bytes.
		return new vvfjp(nlgdm.kruit(stream, 32767), fromCertificateData: true);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="T:Rebex.Security.Certificates.Certificate" /> class from an X.509 certificate store in the DER or Base64/PEM encoding and a corresponding PKCS#8 private key.
	/// </summary>
	/// <param name="certificatePath">The path to a file with the X509 certificate in the ASN.1 DER or Base64/PEM encoding.</param>
	/// <param name="privateKeyPath">The path to a file with the PKCS#8 private key in the ASN.1 DER or Base64/PEM encoding.</param>
	/// <param name="passphrase">The passphrase to be used if the private key file is encrypted, or <c>null</c> if it is not.</param>
	public static vvfjp yxncu(string certificatePath, string privateKeyPath, string passphrase)
	{
		if (certificatePath == null)
		{
			throw new ArgumentNullException("certificatePath");
		}
		if (privateKeyPath == null)
		{
			throw new ArgumentNullException("privateKeyPath");
		}
		using System.IO.Stream certificateStream = gcjxi.oaaqf(certificatePath);
		using System.IO.Stream privateKeyStream = gcjxi.oaaqf(privateKeyPath);
		return zlqco(certificateStream, privateKeyStream, passphrase);
	}

	/// <summary>
	/// Loads certificate from a stream.
	/// </summary>
	/// <param name="certificateStream">A stream containing an X509 certificate in the ASN.1 DER or Base64/PEM encoding.</param>
	/// <param name="privateKeyStream">A stream from which a PKCS#8 private key in the ASN.1 DER or Base64/PEM encoding can be read.</param>
	/// <param name="passphrase">The passphrase to be used if the private key is encrypted, or <c>null</c> if it is not.</param>
	public static vvfjp zlqco(System.IO.Stream certificateStream, System.IO.Stream privateKeyStream, string passphrase)
	{
		if (privateKeyStream == null)
		{
			throw new ArgumentNullException("privateKeyStream");
		}
		if (certificateStream == null)
		{
			throw new ArgumentNullException("certificateStream");
		}
		// The certificate is loaded first, so an unreadable certificate stream throws before the
		// key stream is read or decrypted.
		vvfjp certificate = qfaog(certificateStream);
		bbaen privateKey = new bbaen();
		privateKey.ejjys(privateKeyStream, passphrase);
		certificate.kioob(privateKey);
		return certificate;
	}

	private void CheckRsaKeyMatches(RSAParameters parameters)
	{
		RSAParameters ownParameters = icouu();
		if (!(henaf.ydvld(ownParameters.Exponent, parameters.Exponent) && henaf.ydvld(ownParameters.Modulus, parameters.Modulus)))
		{
			throw new CryptographicException(bg.ck(29284));
		}
	}

	private void CheckDsaKeyMatches(DSAParameters parameters)
	{
		DSAParameters ownParameters = sqroz();
		// J is compared only when both sides carry it, because it is optional in DSA parameters
		// and often absent.
		if (!henaf.ydvld(ownParameters.P, parameters.P) || !henaf.ydvld(ownParameters.Q, parameters.Q) || !henaf.ydvld(ownParameters.G, parameters.G) || (ownParameters.J != null && parameters.J != null && !henaf.ydvld(ownParameters.J, parameters.J)) || !henaf.ydvld(ownParameters.Y, parameters.Y))
		{
			throw new CryptographicException(bg.ck(29284));
		}
	}

	private void CheckPrivateKeyMatches(ltfaq key)
	{
		// A key whose btsxm flag is set counts as unusable; GetPrivateKey rejects the same flag.
		if (key.btsxm)
		{
			throw new CryptographicException(bg.ck(29393));
		}
		switch (key.ejwoe)
		{
		case AsymmetricKeyAlgorithmId.RSA:
		{
			if (publicKeyAlgorithm != KeyAlgorithm.RSA)
			{
				throw new CryptographicException(bg.ck(29422));
			}
			RSAParameters rsaParameters = key.fkiib().obmsl();
			CheckRsaKeyMatches(rsaParameters);
			break;
		}
		case AsymmetricKeyAlgorithmId.DSA:
			if (publicKeyAlgorithm != KeyAlgorithm.DSA)
			{
				throw new CryptographicException(bg.ck(29325));
			}
			CheckDsaKeyMatches(key.fkiib().pgvxu());
			break;
		default:
			CheckOtherKeyMatches(key);
			break;
		}
	}

	private void CheckOtherKeyMatches(ltfaq key)
	{
		AsymmetricKeyAlgorithmId keyAlgorithmId = key.ejwoe;
		// For key types other than RSA and DSA, the algorithm is derived from the certificate's
		// public key algorithm, and the key's raw public key bytes must equal rlaou() exactly.
		AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId = jhege.mbkoj(voalp);
		if (keyAlgorithmId != asymmetricKeyAlgorithmId)
		{
			throw new CryptographicException(roihn.ihwnc(bg.ck(29520), jhege.kamww(asymmetricKeyAlgorithmId)));
		}
		if (key.btsxm)
		{
			throw new CryptographicException(bg.ck(29393));
		}
		if (!mzwzo.baoea(rlaou(), key.lfyyc()))
		{
			throw new CryptographicException(bg.ck(29284));
		}
	}

	/// <summary>
	/// Assigns a private key to the certificate.
	/// </summary>
	/// <remarks>Use this method to assign a private key to the certificate.</remarks>
	/// <param name="algorithm">The information about the new private key's algorithm.</param>
	public void gvfbu(AsymmetricAlgorithm algorithm)
	{
		pzvoa(algorithm, false);
	}

	/// <summary>
	/// Assigns an opaque private key to the certificate.
	/// </summary>
	/// <param name="privateKey">The information about the new private key's algorithm.</param>
	public void kioob(bbaen privateKey)
	{
		tnbtf(privateKey, false);
	}

	/// <summary>
	/// Assigns a private key to the certificate.
	/// </summary>
	/// <param name="privateKey">The new private key's algorithm.</param>
	public void mugbi(ltfaq privateKey)
	{
		kmuwf(privateKey, false);
	}

	/// <summary>
	/// Assigns a private key to the certificate.
	/// </summary>
	/// <param name="privateKey">The information about the new private key's algorithm.</param>
	/// <param name="detach">If set to <c>true</c>, the private key instance will be marked as not usable for signing after this certificate is disposed.</param>
	public void pzvoa(AsymmetricAlgorithm privateKey, bool detach)
	{
		if (privateKey == null)
		{
			throw new ArgumentNullException("privateKey");
		}
		ltfaq key = ltfaq.onyyy(privateKey, false);
		kmuwf(key, detach);
	}

	/// <summary>
	/// Assigns an opaque private key to the certificate.
	/// </summary>
	/// <param name="privateKey">The information about the new private key's algorithm.</param>
	/// <param name="detach">If set to <c>true</c>, the private key instance will be marked as not usable for signing after this certificate is disposed.</param>
	public void tnbtf(bbaen privateKey, bool detach)
	{
		if (privateKey == null)
		{
			throw new ArgumentNullException("privateKey");
		}
		ltfaq key = new ltfaq();
		key.jzegs(privateKey);
		kmuwf(key, detach);
	}

	/// <summary>
	/// Assigns a private key to the certificate.
	/// </summary>
	/// <param name="privateKey">The new private key's algorithm.</param>
	/// <param name="detach">If set to <c>true</c>, the private key instance will be marked as not usable for signing after this certificate is disposed.</param>
	public void kmuwf(ltfaq privateKey, bool detach)
	{
		// Without detach the key is only checked and kept in memory. With detach it must also be
		// bound to the platform key store, which is Windows only and requires oadlc.zsaro.
		if (!detach)
		{
			CheckPrivateKeyMatches(privateKey);
			assignedPrivateKey = privateKey;
			return;
		}
		if (!oadlc.zsaro || !OperatingSystem.IsWindows())
		{
			throw new CryptographicException(bg.ck(29538));
		}
		CspParameters cspParameters = privateKey.lzyew();
		// A key that carries CSP parameters is linked to the certificate through its existing
		// container. Any other key is imported through hnmvo with options rppyr = true and a
		// container name from nlgdm.rsled.
		if (cspParameters != null)
		{
			CheckPrivateKeyMatches(privateKey);
			pnvzl.swsic(this, cspParameters);
			assignedPrivateKey = privateKey;
		}
		else
		{
			hnmvo(privateKey, new ihkoy
			{
				rppyr = true,
				maqiv = nlgdm.rsled
			});
		}
	}

	/// <summary>
	/// Assigns an opaque private key to the certificate.
	/// </summary>
	/// <param name="privateKey">The new private key.</param>
	[SupportedOSPlatform("windows")]
	public void yijmk(AsymmetricAlgorithm privateKey, ihkoy options = null)
	{
		if (privateKey == null)
		{
			throw new ArgumentNullException("privateKey");
		}
		if (!oadlc.zsaro)
		{
			throw new CryptographicException(bg.ck(29538));
		}
		ltfaq key = ltfaq.onyyy(privateKey, false);
		hnmvo(key, options);
	}

	/// <summary>
	/// Assigns an opaque private key to the certificate.
	/// </summary>
	/// <param name="privateKey">The opaque private key information.</param>
	[SupportedOSPlatform("windows")]
	public void axnpi(bbaen privateKey, ihkoy options = null)
	{
		if (privateKey == null)
		{
			throw new ArgumentNullException("privateKey");
		}
		if (!oadlc.zsaro)
		{
			throw new CryptographicException(bg.ck(29538));
		}
		ltfaq key = new ltfaq();
		key.jzegs(privateKey);
		hnmvo(key, options);
	}

	/// <summary>
	/// Assigns an opaque private key to the certificate.
	/// </summary>
	/// <param name="privateKey">The new private key.</param>
	[SupportedOSPlatform("windows")]
	public void hnmvo(ltfaq privateKey, ihkoy options = null)
	{
		if (privateKey == null)
		{
			throw new ArgumentNullException("privateKey");
		}
		if (!oadlc.zsaro)
		{
			throw new CryptographicException(bg.ck(29538));
		}
		CheckPrivateKeyMatches(privateKey);
		// The match check runs before the import, so a mismatched key never reaches the store.
		bbaen keyData = privateKey.ntwam();
		CertificateEngine.GetCurrentOrDefault().Bind(this, keyData, options);
		// assignedPrivateKey is set only after the store import succeeds, so a failed import
		// leaves the previous key in place.
		assignedPrivateKey = privateKey;
	}

	internal string xkyqo()
	{
		return BitConverter.ToString(certificateInfo.whhxc()).Replace(bg.ck(18532), "");
	}

	/// <summary>
	/// Where xrpcj.zzkvt is set, this returns the hex digest from xkyqo, which is stable per
	/// certificate. Otherwise it returns a fresh GUID, different on every call.
	/// </summary>
	internal string hchkz()
	{
		if (xrpcj.zzkvt)
		{
			return xkyqo();
		}
		return Guid.NewGuid().ToString();
	}

	/// <summary>
	/// Loads the certificate and the key container from a file.
	/// </summary>
	/// <param name="filePath">The path to the file containing the certificate with the PKCS#12 private key.</param>
	/// <param name="password">The password used for loading the certificate.</param>
	public static vvfjp mumos(string filePath, string password)
	{
		return evkoi(filePath, password, KeySetOptions.UserKeySet | KeySetOptions.Exportable);
	}

	/// <summary>
	/// Loads the certificate and the corresponding private key from a byte array.
	/// </summary>
	/// <param name="certificate">The array containing the certificate and the key container.</param>
	/// <param name="password">The password used for loading the certificate.</param>
	public static vvfjp hihtl(byte[] certificate, string password)
	{
		return npuiq(certificate, password, KeySetOptions.UserKeySet | KeySetOptions.Exportable);
	}

	/// <summary>
	/// Loads the certificate and the key container from a file.
	/// </summary>
	/// <param name="filePath">The path to the file containing the certificate with the PKCS#12 private key.</param>
	/// <param name="password">The password used for loading the certificate.</param>
	/// <param name="keySetOptions">The flags used to decrypt the PKCS#12 package.</param>
	public static vvfjp evkoi(string filePath, string password, KeySetOptions keySetOptions)
	{
		if (filePath == null)
		{
			throw new ArgumentNullException("path");
		}
		if (password == null)
		{
			throw new ArgumentNullException("password");
		}
		using System.IO.FileStream fileStream = gcjxi.oaaqf(filePath);
		byte[] data = new byte[fileStream.Length];
		fileStream.ReadExactly(data, 0, data.Length);
		fileStream.Close();
		return npuiq(data, password, keySetOptions);
	}

	/// <summary>
	/// Loads the certificate and the corresponding private key from a byte array.
	/// </summary>
	/// <param name="certificate">The array containing the certificate and the key container.</param>
	/// <param name="password">The password used for loading the certificate.</param>
	/// <param name="keySetOptions">The flags used for decrypting the PKCS#12 package.</param>
	public static vvfjp npuiq(byte[] certificate, string password, KeySetOptions keySetOptions)
	{
		if (certificate == null)
		{
			throw new ArgumentNullException("certificate");
		}
		if (password == null)
		{
			throw new ArgumentNullException("password");
		}
		// On Windows with oadlc.zsaro the PKCS#12 data is opened as a store and the certificate
		// keeps that store alive; Dispose releases it.
		if (oadlc.zsaro && OperatingSystem.IsWindows())
		{
			nlulb store = nlulb.mgxea(certificate, password, keySetOptions);
			vvfjp[] found = store.fhond(CertificateFindOptions.HasPrivateKey);
			if (found == null || found.Length == 0)
			{
				store.Dispose();
				throw new dacgo(bg.ck(29497));
			}
			// If the store holds several certificates that fhond returns, only the first is used.
			vvfjp result = found[0];
			result.kllsb(store);
			// Unless PersistKeySet was requested, dkijj(true) is applied to the loaded private
			// key.
			if ((keySetOptions & KeySetOptions.PersistKeySet) == 0)
			{
				result.dkijj(true);
			}
			return result;
		}
		X509Certificate2 x509Certificate;
		try
		{
			x509Certificate = macir.ljqqv(certificate, password, tujmq(keySetOptions));
		}
		catch (CryptographicException ex)
		{
			// niaat.iyajr may pull a more specific exception out of the CryptographicException,
			// which is then rethrown in its place.
			if (niaat.iyajr(ex, out var innerException))
			{
				throw innerException;
			}
			throw;
		}
		vvfjp loaded = new vvfjp();
		loaded.InitializeFrom(x509Certificate, true);
		// A PKCS#12 file that opens but carries no private key is rejected. The message points to
		// the password as a possible cause.
		if (!loaded.xpxvs())
		{
			throw new dacgo("A private key does not exist in the PKCS#12 file. Make sure the correct password is used.");
		}
		return loaded;
	}

	internal static X509KeyStorageFlags tujmq(KeySetOptions options)
	{
		X509KeyStorageFlags x509KeyStorageFlags = X509KeyStorageFlags.DefaultKeySet;
		// Exportable is passed on only when xrpcj.wmjue is false or xrpcj.cqzbk is true; otherwise
		// the request is dropped without notice.
		if ((!xrpcj.wmjue || xrpcj.cqzbk) && (options & KeySetOptions.Exportable) != 0)
		{
			x509KeyStorageFlags |= X509KeyStorageFlags.Exportable;
		}
		if ((options & KeySetOptions.MachineKeySet) != 0)
		{
			x509KeyStorageFlags |= X509KeyStorageFlags.MachineKeySet;
		}
		if ((options & KeySetOptions.UserKeySet) != 0)
		{
			x509KeyStorageFlags |= X509KeyStorageFlags.UserKeySet;
		}
		if ((options & KeySetOptions.UserProtected) != 0)
		{
			x509KeyStorageFlags |= X509KeyStorageFlags.UserProtected;
		}
		if ((options & KeySetOptions.PersistKeySet) != 0)
		{
			x509KeyStorageFlags |= X509KeyStorageFlags.PersistKeySet;
		}
		return x509KeyStorageFlags;
	}

	/// <summary>
	/// Saves the certificate to a file.
	/// </summary>
	/// <param name="path">The path where to save the certificate.</param>
	public void jqotv(string path)
	{
		hqldi(path, CertificateFormat.Der, null);
	}

	/// <summary>
	/// Saves the certificate to a stream.
	/// </summary>
	/// <param name="stream">The stream to which to write the certificate.</param>
	public void asozz(System.IO.Stream stream)
	{
		umcbe(stream, CertificateFormat.Der, null);
	}

	/// <summary>
	/// Saves the certificate to a file.
	/// </summary>
	/// <param name="path">The path where to save the certificate.</param>
	/// <param name="format">The format of the output.</param>
	public void sfbwm(string path, CertificateFormat format)
	{
		hqldi(path, format, null);
	}

	/// <summary>
	/// Saves the certificate to a stream.
	/// </summary>
	/// <param name="stream">The stream to which to write the certificate.</param>
	/// <param name="format">The format of the output.</param>
	public void zdyqh(System.IO.Stream stream, CertificateFormat format)
	{
		umcbe(stream, format, null);
	}

	/// <summary>
	/// Saves the certificate to a file.
	/// </summary>
	/// <param name="path">The path where to save the certificate.</param>
	/// <param name="format">The format of the output.</param>
	/// <param name="password">The password that protects the private key. Using this parameter applies only to the <see cref="F:Rebex.Security.Certificates.CertificateFormat.PfxFile" /> format.</param>
	public void hqldi(string path, CertificateFormat format, string password)
	{
		using System.IO.Stream stream = gcjxi.xuxwz(path);
		umcbe(stream, format, password);
	}

	/// <summary>
	/// Saves the certificate to a stream.
	/// </summary>
	/// <param name="stream">The stream to which to write the certificate.</param>
	/// <param name="format">The format of the output.</param>
	/// <param name="password">The password that protects the private key. Using this parameter applies only to the <see cref="F:Rebex.Security.Certificates.CertificateFormat.PfxFile" /> format.</param>
	public void umcbe(System.IO.Stream stream, CertificateFormat format, string password)
	{
		byte[] data;
		switch (format)
		{
		case CertificateFormat.Der:
		case CertificateFormat.Base64Der:
			data = cdrgx();
			break;
		case CertificateFormat.Pfx:
		{
			// Ed25519 and, under the xrpcj.eypsd / kamdl condition, ECDSA keys cannot be written
			// to PFX on this path and are rejected before any key is fetched.
			if (publicKeyAlgorithm == KeyAlgorithm.ED25519)
			{
				throw new NotSupportedException(bg.ck(29595) + publicKeyAlgorithm.ToString() + bg.ck(29628));
			}
			if (publicKeyAlgorithm == KeyAlgorithm.ECDsa && xrpcj.eypsd && !xrpcj.kamdl)
			{
				throw new NotSupportedException(bg.ck(29595) + publicKeyAlgorithm.ToString() + bg.ck(29612));
			}
			if (oadlc.zsaro && OperatingSystem.IsWindows())
			{
				ltfaq key = GetPrivateKey(true);
				CspParameters cspParameters = key.lzyew();
				if (cspParameters != null)
				{
					data = rdzlg.xelyi(this, cspParameters, password);
					break;
				}
				bbaen keyData = key.ntwam();
				data = rdzlg.jxqkj(this, keyData, password);
			}
			else if (nativeCertificate == null || !nativeCertificate.HasPrivateKey)
			{
				bbaen keyData = appxc(true).ntwam();
				using X509Certificate2 publicCertificate = macir.ydcqz(rawData);
				switch (publicKeyAlgorithm)
				{
				case KeyAlgorithm.RSA:
				{
					using RSA rsa = RSA.Create();
					rsa.ImportParameters(keyData.ocduh());
					using X509Certificate2 withPrivateKey = publicCertificate.CopyWithPrivateKey(rsa);
					data = withPrivateKey.Export(X509ContentType.Pfx, password);
					break;
				}
				case KeyAlgorithm.DSA:
				{
					using DSA dsa = DSA.Create();
					dsa.ImportParameters(keyData.plqga());
					using X509Certificate2 withPrivateKey = publicCertificate.CopyWithPrivateKey(dsa);
					data = withPrivateKey.Export(X509ContentType.Pfx, password);
					break;
				}
				case KeyAlgorithm.ECDsa:
				{
					using ECDsa ecdsa = ECDsa.Create(haxeg.desyb(keyData.qqzmc()));
					using X509Certificate2 withPrivateKey = publicCertificate.CopyWithPrivateKey(ecdsa);
					data = withPrivateKey.Export(X509ContentType.Pfx, password);
					break;
				}
				default:
					throw new dacgo("Unknown public key algorithm.");
				}
			}
			else
			{
				try
				{
					data = nativeCertificate.Export(X509ContentType.Pfx, password);
				}
				catch (NotSupportedException innerException)
				{
					// The platform export failure is wrapped, but the original exception is kept
					// as the inner exception.
					throw new NotSupportedException(bg.ck(28723), innerException);
				}
			}
			break;
		}
		default:
			throw khwxb.sirmd(bg.ck(28865), format, bg.ck(28872));
		}
		// The PEM form is built from the DER bytes produced by the ltbvh/ycuep branch.
		if (format == CertificateFormat.Base64Der)
		{
			using MemoryStream memoryStream = new MemoryStream();
			using (StreamWriter streamWriter = new StreamWriter(memoryStream, qhzro.evpra))
			{
				streamWriter.WriteLine("-----BEGIN CERTIFICATE-----");
				PemFormat.WriteBody(streamWriter, data);
				streamWriter.WriteLine("-----END CERTIFICATE-----");
			}
			data = memoryStream.ToArray();
		}
		stream.Write(data, 0, data.Length);
	}

	/// <summary>
	/// Saves the private key of the certificate to a file or stream.
	/// </summary>
	/// <param name="filePath">The path to the file. Value <c>null</c> disables saving to a file.</param>
	/// <param name="password">The password which protects the private key. Value <c>null</c> means that the private key is not protected.</param>
	/// <param name="format">The format of the private key.</param>
	/// <param name="detach">If set to <c>true</c>, the private key instance will be marked as not usable for signing after this certificate is disposed.</param>
	public void mhgma(string filePath, string password, PrivateKeyFormat format, bool detach)
	{
		using System.IO.Stream stream = gcjxi.xuxwz(filePath);
		bcmhv(stream, password, format, detach);
	}

	/// <summary>
	/// Saves the private key of the certificate to a file or stream.
	/// </summary>
	/// <param name="stream">The stream to which to write the private key.</param>
	/// <param name="password">The password which protects the private key. Value <c>null</c> means that the private key is not protected.</param>
	/// <param name="format">The format of the private key.</param>
	/// <param name="detach">If set to <c>true</c>, the private key instance will be marked as not usable for signing after this certificate is disposed.</param>
	public void bcmhv(System.IO.Stream stream, string password, PrivateKeyFormat format, bool detach)
	{
		bbaen privateKeyBundled = eqzje(detach);
		privateKeyBundled.czqqq(stream, password, format);
	}

	/// <summary>
	/// Retrieves the private key of the certificate.
	/// </summary>
	/// <param name="detach">If set to <c>true</c>, the private key instance will be marked as not usable for signing after this certificate is disposed.</param>
	public bbaen eqzje(bool detach)
	{
		return GetPrivateKey(detach).ntwam();
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="T:Rebex.Security.Certificates.Certificate" /> class from a native handle (HCERTSTORE) of a CERT_CONTEXT structure.
	/// </summary>
	/// <param name="certContextHandle">A handle (HCERTSTORE) of the CERT_CONTEXT structure.</param>
	public vvfjp(nint certContextHandle)
	{
		if (certContextHandle == IntPtr.Zero)
		{
			// The parameter name given in the exception does not match the argument name
			// certContextHandle.
			throw new ArgumentException(bg.ck(28854), "handle");
		}
		InitializeFrom(new X509Certificate2(certContextHandle), true);
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="T:Rebex.Security.Certificates.Certificate" /> class from an X509Certificate in the DER encoding.
	/// </summary>
	/// <param name="certificate">X509Certificate in the ASN.1 DER encoding.</param>
	public vvfjp(X509Certificate certificate)
	{
		if (certificate == null)
		{
			throw new ArgumentNullException("certificate");
		}
		// xrpcj.hiwag chooses between constructing from the native Handle and constructing from
		// the managed certificate object.
		if (xrpcj.hiwag())
		{
			InitializeFrom(new X509Certificate2(certificate.Handle), true);
		}
		else
		{
			InitializeFrom(new X509Certificate2(certificate), true);
		}
	}

	/// <summary>
	/// Converts X509Certificate to Certificate.
	/// </summary>
	/// <param name="certificate">X509Certificate instance that will be converted to Certificate.</param>
	/// <returns>
	/// Certificate that corresponds to the X509Certificate specified in <paramref name="certificate" />.
	/// </returns>
	public static implicit operator vvfjp(X509Certificate certificate)
	{
		if (certificate == null)
		{
			throw new ArgumentNullException("certificate");
		}
		return new vvfjp(certificate);
	}

	/// <summary>
	/// Converts Certificate to X509Certificate.
	/// </summary>
	/// <param name="certificate">Certificate instance that will be converted to X509Certificate.</param>
	/// <returns>
	/// X509Certificate that corresponds to the Certificate specified in <paramref name="certificate" />.
	/// </returns>
	public static implicit operator X509Certificate2(vvfjp certificate)
	{
		if (certificate == null)
		{
			throw new ArgumentNullException("certificate");
		}
		// With oadlc.zsaro set, the new X509Certificate2 is built from the native handle, so it
		// shares the key linkage that handle carries.
		if (oadlc.zsaro)
		{
			return new X509Certificate2(certificate.vjkzz);
		}
		if (certificate.xpxvs())
		{
			using MemoryStream memoryStream = new MemoryStream();
			// The throwaway password comes from 32 bytes from nlgdm.gpdqm and is used only to
			// round-trip the key through an in-memory PFX.
			string password = BitConverter.ToString(nlgdm.gpdqm(32));
			bool exported = false;
			try
			{
				certificate.umcbe(memoryStream, CertificateFormat.Pfx, password);
				exported = true;
			}
			catch (CryptographicException)
			{
			}
			if (exported)
			{
				return macir.ljqqv(memoryStream.ToArray(), password, X509KeyStorageFlags.DefaultKeySet);
			}
		}
		return macir.ydcqz(certificate.cdrgx());
	}

	internal static vvfjp plrqz(X509Certificate2 certificate, bool ownsCertificate)
	{
		vvfjp result = new vvfjp();
		result.InitializeFrom(certificate, ownsCertificate);
		return result;
	}

	internal static vvfjp qlkva(byte[] data, bbaen key, bool preloaded)
	{
		vvfjp result = new vvfjp(data);
		if (key != null)
		{
			ltfaq privateKey = new ltfaq();
			privateKey.jzegs(key);
			result.loadedPrivateKey = privateKey;
		}
		result.privateKeyPreloaded = preloaded;
		return result;
	}

	internal vvfjp fttoo()
	{
		// The clone shares rawData and certificateInfo but no keys, store or native certificate.
		return new vvfjp(rawData, certificateInfo, friendlyName);
	}

	private void InitializeFrom(X509Certificate2 certificate, bool ownsCertificate)
	{
		string name = certificate.FriendlyName;
		Initialize(certificate.GetRawCertData(), null, name);
		// nativeCertificate is set after Initialize, which does not touch it. If ownsCertificate
		// is true, DisposeResources resets that native certificate.
		nativeCertificate = certificate;
		ownsNativeCertificate = ownsCertificate;
	}

	private void Initialize(byte[] data, kaxsl info, string name)
	{
		rawData = data;
		friendlyName = name;
		certificateInfo = info ?? new kaxsl(data);
		// publicKeyAlgorithm is computed once here; every algorithm switch in this class depends
		// on it.
		publicKeyAlgorithm = certificateInfo.dbhwi.igluu();
	}

	private static byte[] DecodePem(byte[] data)
	{
		string beginMarker = "-----BEGIN CERTIFICATE-----";
		string endMarker = "-----END CERTIFICATE-----";
		string str = qhzro.rwyhv.GetString(data, 0, data.Length);
		int start = str.IndexOf(beginMarker, 0);
		if (start < 0)
		{
			throw new dacgo("No certificate found. The Base64-encoded certificate must be surrounded with 'X509 CERTIFICATE' type (everything else is ignored).");
		}
		// The search for the end marker starts after the begin marker, so a stray end marker
		// earlier in the text is not matched.
		int end = str.IndexOf(endMarker, start + beginMarker.Length);
		if (end < 0)
		{
			throw new dacgo("No certificate found. The Base64-encoded certificate must be surrounded with 'X509 CERTIFICATE' type (everything else is ignored).");
		}
		// Only the first PEM block, markers included, is decoded; any later blocks and text
		// outside the markers are dropped.
		str = str.Substring(start, end + endMarker.Length - start);
		try
		{
			return PemFormat.Decode(str);
		}
		catch (FormatException inner)
		{
			throw new dacgo(bg.ck(29044), inner);
		}
	}

	/// <summary>
	/// Gets the key algorithm of the public key of this certificate.
	/// </summary>
	public KeyAlgorithm voalp => publicKeyAlgorithm;

	/// <summary>
	/// Gets the signature hash algorithm of the certificate.
	/// </summary>
	public SignatureHashAlgorithm yymgt()
	{
		return certificateInfo.tiqhr.cghwe();
	}

	internal KeyAlgorithm ybrzg()
	{
		return certificateInfo.tiqhr.igluu();
	}

	internal ltose hreel()
	{
		return certificateInfo.tiqhr;
	}

	public yvfis ofdmm()
	{
		dllyv extension = mfxzq(bg.ck(28950));
		if (extension == null)
		{
			return null;
		}
		yvfis result = new yvfis();
		fcgca.bktbh(result, extension.pncij);
		result.chehy();
		return result;
	}

	public itdag cdewy()
	{
		dllyv extension = mfxzq(bg.ck(28956));
		if (extension == null)
		{
			return null;
		}
		itdag result = new itdag();
		fcgca.bktbh(result, extension.pncij);
		result.chehy();
		return result;
	}

	/// <summary>
	/// Gets the certificate issuer's distinguished name.
	/// </summary>
	public DistinguishedName nmoql()
	{
		return certificateInfo.cknii;
	}

	/// <summary>
	/// Gets the certificate issuer's distinguished name as a string.
	/// </summary>
	public string jmsvy()
	{
		return nmoql().ToString();
	}

	/// <summary>
	/// Gets the certificate subject's distinguished name.
	/// </summary>
	public DistinguishedName yxket()
	{
		return certificateInfo.ayaug;
	}

	/// <summary>
	/// Gets the certificate subject's distinguished name as a string.
	/// </summary>
	public string gpzmn()
	{
		return yxket().ToString();
	}

	/// <summary>
	/// Gets the public key of the X.509 certificate.
	/// </summary>
	public byte[] rlaou()
	{
		return certificateInfo.upasw();
	}

	/// <summary>
	/// Gets the parameters of the certificate's public key algorithm.
	/// </summary>
	public byte[] omuhe()
	{
		return certificateInfo.dbhwi.jugru;
	}

	internal ltose lwaog()
	{
		return certificateInfo.dbhwi;
	}

	internal string yiusb()
	{
		return jhege.vgaia(certificateInfo.dbhwi);
	}

	/// <summary>
	/// Gets the public key of the certificate in a portable object.
	/// </summary>
	public ltojo deegy()
	{
		switch (publicKeyAlgorithm)
		{
		case KeyAlgorithm.DSA:
			return new ltojo(sqroz());
		case KeyAlgorithm.RSA:
			return new ltojo(icouu());
		case KeyAlgorithm.ED25519:
		{
			ltose algorithm = ltose.nrann((dyuiq)bg.ck(28978), null);
			byte[] key = rlaou();
			return new ltojo(algorithm, key);
		}
		case KeyAlgorithm.ECDsa:
		{
			ltose algorithm = lwaog();
			byte[] key = rlaou();
			return new ltojo(algorithm, key);
		}
		default:
			throw new NotSupportedException(bg.ck(28990));
		}
	}

	/// <summary>
	/// Gets the thumbprint to be used when identifying the certificate issuer in the SSH protocol.
	/// </summary>
	public byte[] ubwhb()
	{
		dllyv extension = mfxzq(bg.ck(29174));
		if (extension == null)
		{
			return null;
		}
		return iwlcz.hakcv(extension.pncij).ihtaf;
	}

	/// <summary>
	/// Gets the SHA-1 hash of the certificate issuer.
	/// </summary>
	/// <returns>The SHA-1 hash of the certificate issuer.</returns>
	public byte[] cgrit()
	{
		dllyv extension = mfxzq(bg.ck(29180));
		if (extension == null)
		{
			return null;
		}
		wsvbi identifier = new wsvbi();
		fcgca.bktbh(identifier, extension.pncij);
		return identifier.osbsw;
	}

	/// <summary>
	/// Gets the Common Name (CN) of the certificate subject.
	/// </summary>
	public string wkjrn()
	{
		return yxket().zurii();
	}

	/// <summary>
	/// Gets the Subject Alternative Name (SAN) DNS name of the certificate.
	/// </summary>
	public string[] wjbuq()
	{
		dllyv extension = mfxzq(bg.ck(29162));
		if (extension != null)
		{
			ghion names = new ghion();
			fcgca.bktbh(names, extension.pncij);
			List<string> list = new List<string>();
			string[] dnsNames = names.vjkyh(wdxqu.wzgdv);
			foreach (string item in dnsNames)
			{
				list.Add(item);
			}
			IPAddress[] ipAddresses = names.qvrbn();
			foreach (IPAddress address in ipAddresses)
			{
				list.Add(address.ToString());
			}
			// DNS names and IP addresses together make up the result. If the SAN has neither and
			// is marked critical (kdwyw), the result is empty; otherwise it falls back to the
			// subject CN.
			if (list.Count > 0)
			{
				return list.ToArray();
			}
			if (extension.kdwyw)
			{
				// The CN fallback is skipped in this case.
				return new string[0];
			}
		}
		string text = wkjrn();
		if (text != null)
		{
			return new string[1] { text };
		}
		return new string[0];
	}

	/// <summary>
	/// Gets the Subject Alternative Names (SAN) of the certificate.
	/// </summary>
	public string[] ltsuo()
	{
		dllyv extension = mfxzq(bg.ck(29162));
		if (extension != null)
		{
			ghion names = new ghion();
			fcgca.bktbh(names, extension.pncij);
			List<string> list = new List<string>();
			string[] emailAddresses = names.vjkyh(wdxqu.kqjpg);
			foreach (string item in emailAddresses)
			{
				list.Add(item);
			}
			if (list.Count > 0)
			{
				return list.ToArray();
			}
			if (extension.kdwyw)
			{
				return new string[0];
			}
		}
		return yxket().mmboz();
	}

	internal bool xxxuq(string hostName)
	{
		dllyv extension = mfxzq(bg.ck(29162));
		if (extension != null)
		{
			ghion names = new ghion();
			fcgca.bktbh(names, extension.pncij);
			string[] emailAddresses = names.vjkyh(wdxqu.kqjpg);
			for (int i = 0; i < emailAddresses.Length; i++)
			{
				if (string.Compare(emailAddresses[i], hostName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return true;
				}
			}
			// A critical SAN with no kqjpg match stops the check here; only a non-critical SAN
			// lets the subject name be matched by jvpde.
			if (extension.kdwyw)
			{
				return false;
			}
		}
		return yxket().jvpde(hostName);
	}

	internal dllyv mfxzq(string oid)
	{
		dllyv extension = utuhj[oid];
		// An extension that is present but has no value (pncij null) is treated as absent.
		if (extension == null || extension.pncij == null)
		{
			return null;
		}
		return extension;
	}

	internal BasicConstraints eibdr(out bool critical)
	{
		dllyv extension = utuhj[bg.ck(29072)];
		if (extension == null)
		{
			critical = false;
			return null;
		}
		critical = extension.kdwyw;
		BasicConstraints result = new BasicConstraints();
		fcgca.bktbh(result, extension.pncij);
		return result;
	}

	/// <summary>
	/// Gets the certificate's Subject Key Identifier (SKI).
	/// </summary>
	public byte[] szodr()
	{
		return certificateInfo.saddf();
	}

	/// <summary>
	/// Gets the expiration data of the certificate.
	/// </summary>
	public DateTime qyktv()
	{
		return certificateInfo.cljyh;
	}

	/// <summary>
	/// Gets the effective date of the certificate.
	/// </summary>
	public DateTime omyjr()
	{
		return certificateInfo.cmydw;
	}

	/// <summary>
	/// Returns the SHA-1 hash of the certificate.
	/// </summary>
	/// <returns>The SHA-1 hash of the certificate.</returns>
	public byte[] psnpu()
	{
		return osssq(HashingAlgorithmId.SHA1);
	}

	internal byte[] osssq(HashingAlgorithmId algorithm)
	{
		return kudfu.avtsp(algorithm, rawData);
	}

	/// <summary>
	/// Returns the X509 certificate in binary form.
	/// </summary>
	public byte[] cdrgx()
	{
		return mzwzo.wojkx(rawData);
	}

	/// <summary>
	/// Gets the certificate's thumbprint in the hexadecimal form. This is the SHA-1 hash of the certificate.
	/// </summary>
	public string mnfjg
	{
		get
		{
			byte[] hash = kudfu.avtsp(HashingAlgorithmId.SHA1, rawData);
			return BitConverter.ToString(hash, 0, hash.Length).Replace(bg.ck(18532), "").ToUpperInvariant();
		}
	}

	/// <summary>
	/// Determines whether the current certificate object is within its validity period. The validity period is determined by the certificate's <see cref="P:Rebex.Security.Certificates.Certificate.EffectiveDate" /> and <see cref="P:Rebex.Security.Certificates.Certificate.ExpirationDate" /> properties.
	/// </summary>
	/// <returns>
	/// <c>true</c> if the current certificate is valid. Otherwise, <c>false</c>.
	/// </returns>
	public bool qgijx()
	{
		return yvpfk(DateTime.Now);
	}

	internal bool yvpfk(DateTime time)
	{
		DateTime dateTime = omyjr();
		DateTime dateTime2 = qyktv();
		// The start date is inclusive and the end date exclusive. The check is made against local
		// DateTime.Now, so both dates are compared as stored.
		return dateTime <= time && time < dateTime2;
	}

	/// <summary>
	/// Retrieves the allowed purposes.
	/// </summary>
	public KeyUses ccogw()
	{
		zvujo usage = new zvujo();
		dllyv extension = mfxzq(bg.ck(29086));
		if (extension == null || extension.pncij == null)
		{
			// With no key usage extension, every usage flag listed here is returned.
			return KeyUses.DigitalSignature | KeyUses.NonRepudiation | KeyUses.KeyEncipherment | KeyUses.DataEncipherment | KeyUses.KeyAgreement | KeyUses.KeyCertSign | KeyUses.CrlSign | KeyUses.EncipherOnly | KeyUses.DecipherOnly;
		}
		fcgca.bktbh(usage, extension.pncij);
		return (KeyUses)usage.rdiin();
	}

	/// <summary>
	/// Retrieves enhanced key usages stored in this certificate.
	/// </summary>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("The GetUsage method has been deprecated. Use GetEnhancedUsage method instead.")]
	public string[] pcsou()
	{
		return bdzpt();
	}

	/// <summary>
	/// Retrieves enhanced key usages stored in this certificate.
	/// </summary>
	public string[] bdzpt()
	{
		ddtfb usages = new ddtfb();
		dllyv extension = mfxzq(bg.ck(29060));
		if (extension == null)
		{
			return null;
		}
		fcgca.bktbh(usages, extension.pncij);
		string[] oids = new string[usages.Count];
		for (int i = 0; i < oids.Length; i++)
		{
			oids[i] = usages[i].coxkm;
		}
		return oids;
	}

	/// <summary>
	/// Gets or sets the friendly name for the certificate.
	/// </summary>
	public string ijkca
	{
		get
		{
			// Where xrpcj.zzkvt is set, the getter returns the subject name instead of the stored
			// friendly name.
			if (xrpcj.zzkvt)
			{
				return gpzmn();
			}
			return friendlyName;
		}
		set
		{
			if (!OperatingSystem.IsWindows())
			{
				throw new NotSupportedException(bg.ck(29106));
			}
			if (nativeCertificate != null)
			{
				nativeCertificate.FriendlyName = value;
			}
			friendlyName = value;
		}
	}

	/// <summary>
	/// Gets or sets user-defined object that is associated with the current certificate.
	/// </summary>
	public object mdnwe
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
	/// Retrieves the DSA public key.
	/// </summary>
	public DSAParameters sqroz()
	{
		if (publicKeyAlgorithm != KeyAlgorithm.DSA)
		{
			throw new dacgo("The public key is not a DSA key.");
		}
		byte[] array = omuhe();
		if (array.Length == 0)
		{
			throw new dacgo("DSA signature is invalid.");
		}
		return sdvpl(array);
	}

	internal DSAParameters sdvpl(byte[] algorithmParameters)
	{
		DSAParameters parameters = DsaDomainParameters.ParseParameters(algorithmParameters);
		byte[] publicKey = rlaou();
		if (publicKey == null || publicKey.Length == 0)
		{
			throw new dacgo("The public key is not a DSA key.");
		}
		// The public key bit string holds the encoded DSA Y integer; skbjn decodes it, and
		// kuzbd.wjmwg then processes the whole parameter set.
		parameters.Y = henaf.skbjn(publicKey).ihtaf;
		parameters = kuzbd.wjmwg(parameters);
		return parameters;
	}

	/// <summary>
	/// Retrieves the RSA public key.
	/// </summary>
	public RSAParameters icouu()
	{
		if (publicKeyAlgorithm != KeyAlgorithm.RSA)
		{
			throw new dacgo("The public key is not an RSA key.");
		}
		byte[] array = rlaou();
		byte[] p = array;
		if (p == null || p.Length == 0)
		{
			throw new dacgo("The public key is not an RSA key.");
		}
		hojfz rsaKey = new hojfz();
		fcgca.bktbh(rsaKey, p);
		return rsaKey.qjmkj();
	}

	/// <summary>
	/// Retrieves the RSA public key.
	/// </summary>
	public RSAParameters boyqs(bool includePrivateParameters, bool detach)
	{
		if (publicKeyAlgorithm != KeyAlgorithm.RSA)
		{
			throw new dacgo("The public key is not an RSA key.");
		}
		if (includePrivateParameters)
		{
			bbaen keyData = null;
			ltfaq key = GetPrivateKey(detach);
			keyData = key.ntwam();
			return keyData.ocduh();
		}
		return icouu();
	}

	/// <summary>
	/// Retrieves the DSA public key.
	/// </summary>
	public DSAParameters eydal(bool includePrivateParameters, bool detach)
	{
		if (publicKeyAlgorithm != KeyAlgorithm.DSA)
		{
			throw new dacgo("The public key is not a DSA key.");
		}
		if (includePrivateParameters)
		{
			bbaen keyData = null;
			ltfaq key = GetPrivateKey(detach);
			keyData = key.ntwam();
			return keyData.plqga();
		}
		return sqroz();
	}

	/// <summary>
	/// Returns true, if the X509 certificate has private key assigned. false otherwise.
	/// </summary>
	public bool xpxvs()
	{
		return mpniz(true);
	}

	internal bool mpniz(bool searchStores)
	{
		if (assignedPrivateKey != null)
		{
			return !assignedPrivateKey.btsxm;
		}
		if (loadedPrivateKey == null)
		{
			// The lookup can report found while returning no key object. In that case this returns
			// true, but loadedPrivateKey stays null and the lookup runs again on the next call.
			loadedPrivateKey = rdzlg.nlzpe(this, searchStores, false, out bool found);
			if (found)
			{
				return true;
			}
		}
		return loadedPrivateKey != null;
	}

	internal bbaen ladgp()
	{
		if (loadedPrivateKey == null)
		{
			loadedPrivateKey = rdzlg.oxqtz(this, true, false);
			if (loadedPrivateKey == null)
			{
				return null;
			}
		}
		return loadedPrivateKey.ntwam();
	}

	internal ltfaq bqtnb()
	{
		return loadedPrivateKey;
	}

	private ltfaq GetPrivateKey(bool detach)
	{
		if (assignedPrivateKey != null)
		{
			bool btsxm = assignedPrivateKey.btsxm;
			if (btsxm)
			{
				throw new CryptographicException(bg.ck(32497));
			}
			return assignedPrivateKey;
		}
		if (loadedPrivateKey == null)
		{
			loadedPrivateKey = rdzlg.oxqtz(this, detach, true);
		}
		return loadedPrivateKey;
	}

	private ltfaq GetPublicKey()
	{
		if (assignedPrivateKey != null)
		{
			// An assigned private key also serves public-key operations, so the loaded public key
			// is never used while one is assigned.
			return assignedPrivateKey;
		}
		if (loadedPublicKey == null)
		{
			loadedPublicKey = rdzlg.ubfwb(this);
		}
		return loadedPublicKey;
	}

	/// <summary>
	/// Retrieves the private key in a safe container.
	/// </summary>
	/// <param name="detachPrivateKey">If set to <c>true</c>, the private key instance will be marked as not usable for signing after this certificate is disposed.</param>
	public ltfaq appxc(bool detachPrivateKey)
	{
		return GetPrivateKey(detachPrivateKey).cazgu();
	}

	/// <summary>
	/// Retrieves the public key in a safe container.
	/// </summary>
	public ltfaq khzbx()
	{
		return GetPublicKey().cazgu();
	}

	/// <summary>
	/// Gets key size in bits.
	/// </summary>
	public int gbeoe()
	{
		if (!keySize.HasValue)
		{
			switch (publicKeyAlgorithm)
			{
			case KeyAlgorithm.DSA:
				// Bit size comes from the byte length of P or the modulus, e.g. a 256-byte modulus
				// gives 2048. The length is taken as stored.
				keySize = sqroz().P.Length * 8;
				break;
			case KeyAlgorithm.RSA:
				keySize = icouu().Modulus.Length * 8;
				break;
			case KeyAlgorithm.ED25519:
				keySize = 256;
				break;
			case KeyAlgorithm.ECDsa:
			{
				// For ECDSA the bit size comes from the curve name; a curve that jhege.ehmjb does
				// not know yields 0 and is rejected.
				int curveBits = jhege.ehmjb(jhege.vgaia(lwaog()));
				if (curveBits == 0)
				{
					throw new NotSupportedException(bg.ck(28990));
				}
				keySize = curveBits;
				break;
			}
			default:
				throw new NotSupportedException(bg.ck(28990));
			}
		}
		return keySize.Value;
	}

	internal int dvuas()
	{
		// Rounds the bit size up to whole bytes, e.g. a 521-bit curve gives (521 + 7) / 8 = 66.
		return (gbeoe() + 7) / 8;
	}

	/// <summary>
	/// Verifies a data signed with the private key of this certificate.
	/// </summary>
	public bool cntvk(byte[] data, SignatureHashAlgorithm hashAlgorithm, byte[] signature)
	{
		if (data == null)
		{
			throw new ArgumentNullException("data");
		}
		if (signature == null)
		{
			throw new ArgumentNullException("signature");
		}
		// data must already be a hash; its length must match the algorithm, e.g. 32 bytes for
		// SHA256.
		CheckHashLength(data, hashAlgorithm);
		ltfaq key = GetPublicKey();
		return key.rvbax(data, hashAlgorithm, signature);
	}

	internal bool njudw(byte[] data, byte[] signature, SignatureParameters options)
	{
		if (data == null)
		{
			throw new ArgumentNullException("data");
		}
		if (signature == null)
		{
			throw new ArgumentNullException("signature");
		}
		ltfaq key = GetPublicKey();
		return key.ilzhb(data, signature, options);
	}

	/// <summary>
	/// Verifies a signature of an Ed25519 signed data using the public key of this certificate.
	/// </summary>
	/// <param name="data">The data whose signature to verify.</param>
	/// <param name="signature">The signature to verify.</param>
	/// <returns>True if the signature is valid; false otherwise.</returns>
	public bool izgzm(byte[] data, byte[] signature)
	{
		return snsho(data, signature, null);
	}

	/// <summary>
	/// Verifies a signature of an Ed25519 signed data using the public key of this certificate.
	/// </summary>
	/// <param name="data">The data whose signature to verify.</param>
	/// <param name="signature">The signature to verify.</param>
	/// <param name="options">The options to use for the signing operation.</param>
	/// <returns>True if the signature is valid; false otherwise.</returns>
	public bool snsho(byte[] data, byte[] signature, SignatureParameters options)
	{
		if (data == null)
		{
			throw new ArgumentNullException("data");
		}
		if (signature == null)
		{
			throw new ArgumentNullException("signature");
		}
		ltfaq key = GetPublicKey();
		return key.ucjzr(data, signature, options);
	}

	/// <summary>
	/// Produces a signature of arbitrary data.
	/// </summary>
	/// <param name="data">The data to sign.</param>
	/// <param name="hashingAlgorithmId">The hashing algorithm to use.</param>
	/// <param name="ensureCertificateKeySafetyIsVerified">true causes throwing an exception (if necessary) that informs about missing verification of private key security; false disables such verification</param>
	public byte[] xtiso(byte[] data, SignatureHashAlgorithm hashingAlgorithmId, bool ensureCertificateKeySafetyIsVerified)
	{
		if (data == null)
		{
			throw new ArgumentNullException("data");
		}
		switch (publicKeyAlgorithm)
		{
		case KeyAlgorithm.DSA:
			// DSA signing accepts SHA1 only, so data must be a 20-byte hash.
			if (hashingAlgorithmId != SignatureHashAlgorithm.SHA1)
			{
				throw new dacgo("Unsupported signature algorithm.");
			}
			CheckHashLength(data, hashingAlgorithmId);
			break;
		case KeyAlgorithm.ED25519:
			throw new NotSupportedException(bg.ck(32583));
		default:
			throw new NotSupportedException(bg.ck(28990));
		case KeyAlgorithm.RSA:
		case KeyAlgorithm.ECDsa:
			CheckHashLength(data, hashingAlgorithmId);
			break;
		}
		return GetPrivateKey(ensureCertificateKeySafetyIsVerified).yuaiq(data, hashingAlgorithmId);
	}

	internal byte[] hykky(byte[] data, SignatureParameters options)
	{
		if (data == null)
		{
			throw new ArgumentNullException("data");
		}
		// With no options given, detach defaults to true for the key lookup.
		bool detach = options?.UseDefaults ?? true;
		return GetPrivateKey(detach).czfvx(data, options);
	}

	/// <summary>
	/// Produces a signature of an Ed25519 signed data using the private key of this certificate.
	/// </summary>
	/// <param name="data">The data to sign.</param>
	public byte[] yjrra(byte[] data)
	{
		return vjkmi(data, null);
	}

	/// <summary>
	/// Produces a signature of an Ed25519 signed data using the private key of this certificate.
	/// </summary>
	/// <param name="data">The data to sign.</param>
	/// <param name="options">The options to use for the signing operation.</param>
	public byte[] vjkmi(byte[] data, SignatureParameters options)
	{
		if (data == null)
		{
			throw new ArgumentNullException("data");
		}
		bool detach = options?.UseDefaults ?? true;
		return GetPrivateKey(detach).euekk(data, options);
	}

	private static void CheckHashLength(byte[] hash, SignatureHashAlgorithm algorithm)
	{
		switch (algorithm)
		{
		case SignatureHashAlgorithm.MD5:
			if (hash.Length != 16)
			{
				throw new dacgo("Bad MD5 length.");
			}
			break;
		case SignatureHashAlgorithm.SHA1:
			if (hash.Length != 20)
			{
				throw new dacgo("Bad SHA1 length.");
			}
			break;
		case SignatureHashAlgorithm.SHA224:
			if (hash.Length != 28)
			{
				throw new dacgo("Bad SHA224 length.");
			}
			break;
		case SignatureHashAlgorithm.SHA256:
			if (hash.Length != 32)
			{
				throw new dacgo("Bad SHA256 length.");
			}
			break;
		case SignatureHashAlgorithm.SHA384:
			if (hash.Length != 48)
			{
				throw new dacgo("Bad SHA384 length.");
			}
			break;
		case SignatureHashAlgorithm.SHA512:
			if (hash.Length != 64)
			{
				throw new dacgo("Bad SHA512 length.");
			}
			break;
		// MD5SHA1 is the two digests joined: 16 + 20 = 36 bytes.
		case SignatureHashAlgorithm.MD5SHA1:
			if (hash.Length != 36)
			{
				throw new dacgo("Bad MD5SHA1 length.");
			}
			break;
		default:
			throw new dacgo("Wrong algorithm for DSA certificates.");
		}
	}

	/// <summary>
	/// Encrypts the specified data using the RSA algorithm with PKCS#1 6.2 padding.
	/// </summary>
	/// <param name="data">The data to encrypt.</param>
	/// <returns>The encrypted data.</returns>
	public byte[] aahkf(byte[] data)
	{
		return myosj(data, null);
	}

	internal byte[] myosj(byte[] data, uqxql options)
	{
		if (data == null)
		{
			throw new ArgumentNullException("data");
		}
		switch (publicKeyAlgorithm)
		{
		case KeyAlgorithm.DSA:
		case KeyAlgorithm.ECDsa:
			throw new NotSupportedException("Operation valid for RSA keys only.");
		default:
			throw new NotSupportedException(bg.ck(28990));
		case KeyAlgorithm.RSA:
		{
			ltfaq key = GetPublicKey();
			return key.grahg(data, options);
		}
		}
	}

	/// <summary>
	/// Encrypts the specified data using the RSA algorithm.
	/// </summary>
	/// <param name="data">The data to encrypt.</param>
	/// <param name="oaepPadding">A Boolean value that determines whether to perform OAEP padding (if <c>true</c>) or PKCS#1 6.2 padding (if <c>false</c>).</param>
	/// <returns>The encrypted data.</returns>
	public byte[] dbyrl(byte[] data, bool oaepPadding)
	{
		return awiwo(data, new uqxql
		{
			cvqti = oaepPadding
		});
	}

	internal byte[] awiwo(byte[] data, uqxql options)
	{
		if (data == null)
		{
			throw new ArgumentNullException("data");
		}
		switch (publicKeyAlgorithm)
		{
		case KeyAlgorithm.DSA:
		case KeyAlgorithm.ECDsa:
			throw new NotSupportedException("Operation valid for RSA keys only.");
		default:
			throw new NotSupportedException(bg.ck(28990));
		case KeyAlgorithm.RSA:
		{
			// The padding flag cvqti is also used as the detach argument of the key lookup. With
			// no options given, detach is true.
			bool detach = options?.cvqti ?? true;
			return GetPrivateKey(detach).gbntp(data, options);
		}
		}
	}

	/// <summary>
	/// Validates the certificate's chain (see CertificateChain.Validate).
	/// </summary>
	public zledm fysgq()
	{
		return oclel.ValidateChain(CertificateChainEngine.Auto, null, this, null, null, ValidationOptions.None);
	}

	/// <summary>
	/// Validates the certificate's chain (see CertificateChain.Validate).
	/// </summary>
	/// <param name="encryptionAlgorithm">The validation options.</param>
	public zledm ymijc(ValidationOptions encryptionAlgorithm)
	{
		return oclel.ValidateChain(CertificateChainEngine.Auto, null, this, null, null, encryptionAlgorithm);
	}

	/// <summary>
	/// Validates the certificate's chain (see CertificateChain.Validate).
	/// </summary>
	/// <param name="friendlyName">The server name that the certificate is checked against.</param>
	/// <param name="encryptionAlgorithm">The validation options.</param>
	public zledm eidtz(string friendlyName, ValidationOptions encryptionAlgorithm)
	{
		return oclel.ValidateChain(CertificateChainEngine.Auto, null, this, null, friendlyName, encryptionAlgorithm);
	}

	/// <summary>
	/// Validates the certificate's chain (see CertificateChain.Validate).
	/// </summary>
	/// <param name="friendlyName">The server name that the certificate is checked against.</param>
	/// <param name="encryptionAlgorithm">The validation options.</param>
	/// <param name="obfuscationAlgorithm">The chain engine.</param>
	public zledm frxbh(string friendlyName, ValidationOptions encryptionAlgorithm, CertificateChainEngine obfuscationAlgorithm)
	{
		return oclel.ValidateChain(obfuscationAlgorithm, null, this, null, friendlyName, encryptionAlgorithm);
	}

	/// <summary>
	/// Validates a certificate revocation list against this certificate as its issuer.
	/// </summary>
	/// <param name="filter">The revocation list.</param>
	/// <param name="timestamp">The effective time of the evaluation, or <c>null</c> if the current time is to be used.</param>
	public CertificateRevocationListStatus votxh(CertificateRevocationList filter, DateTime? timestamp)
	{
		if (filter == null)
		{
			throw new ArgumentNullException("filter");
		}
		return filter.Validate(this, timestamp, true, null);
	}

	internal bool fljkh(vvfjp other)
	{
		return certificateInfo.zzgfd(other);
	}

	/// <summary>
	/// Disposes the Certificate class instance.
	/// </summary>
	public void Dispose()
	{
		DisposeResources();
	}

	/// <summary>
	/// The assigned private key is not disposed here; only the keys this class loaded itself, the
	/// store and an owned native certificate are released.
	/// </summary>
	private void DisposeResources()
	{
		loadedPrivateKey?.Dispose();
		loadedPublicKey?.Dispose();
		certificateStore?.Dispose();
		if (ownsNativeCertificate)
		{
			nativeCertificate?.Reset();
		}
	}

	internal void kllsb(nlulb store)
	{
		certificateStore = store;
	}

	internal nlulb wgfha()
	{
		return certificateStore;
	}

	internal bool tpxfk => marked;

	internal void ymxth()
	{
		marked = true;
	}

	internal void dkijj(bool detach)
	{
		// With detach, xpxvs first makes sure the private key has been looked up, so it can then
		// be marked by jolah.
		if (detach)
		{
			xpxvs();
		}
		if (loadedPrivateKey != null && OperatingSystem.IsWindows())
		{
			loadedPrivateKey.jolah(detach);
		}
	}

	internal vvfjp()
	{
	}

	void xhzls.egoam(ydwri tag, bool isConstructed, int length)
	{
		decoder = new mklxp();
		decoder.egoam(tag, isConstructed, length);
	}

	xhzls xhzls.rledk(ydwri tag, bool isConstructed, int index)
	{
		return decoder.rledk(tag, isConstructed, index);
	}

	void xhzls.vszwr(byte[] buffer, int offset, int count)
	{
		decoder.vszwr(buffer, offset, count);
	}

	void xhzls.qqtyr()
	{
		decoder.qqtyr();
		byte[] encoded = decoder.jkawh;
		// The decoded bytes are accepted only if they are non-empty and the first byte has its
		// high bit clear, as in the 0x30 SEQUENCE tag; anything else throws.
		if (encoded.Length != 0 && (encoded[0] & 0x80) == 0)
		{
			Initialize(encoded, null, null);
			// The decoder is dropped once decoding succeeds; it is created again by egoam on the
			// next decode.
			decoder = null;
			return;
		}
		throw new CryptographicException("Certificate is invalid.");
	}

	void xhzls.xshbp(qiytt writer)
	{
		mklxp encoded = new mklxp(cdrgx());
		writer.gwvif(encoded);
	}

	internal ChannelBinding pqfrm(ChannelBindingSpecification context)
	{
		HashingAlgorithmId hashingAlgorithmId = certificateInfo.tiqhr.qltju(false);
		// A signature algorithm with no known hash is passed to fxryx, which is not given a
		// certificate hash.
		if (hashingAlgorithmId == default(HashingAlgorithmId))
		{
			return ChannelBinding.CreateEmpty(context);
		}
		switch (hashingAlgorithmId)
		{
		case HashingAlgorithmId.MD5:
		case HashingAlgorithmId.SHA1:
			// MD5 and SHA1 are raised to SHA256 for this hash, so it is never computed with those
			// two.
			hashingAlgorithmId = HashingAlgorithmId.SHA256;
			break;
		}
		byte[] hash = kudfu.avtsp(hashingAlgorithmId, rawData);
		return ChannelBinding.CreatePrefixed(context, hash);
	}
}
