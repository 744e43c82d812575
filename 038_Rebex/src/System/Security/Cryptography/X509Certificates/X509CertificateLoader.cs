namespace System.Security.Cryptography.X509Certificates;

/// <summary>
/// Exposes static methods to load certificates.
/// </summary>
internal static class X509CertificateLoader
{
	/// <summary>
	/// Creates a certificate from a specified byte array.
	/// </summary>
	/// <param name="data">
	/// A byte array that contains data from a certificate.
	/// </param>
	/// <returns>
	/// The created certificate.
	/// </returns>
	public static X509Certificate2 LoadCertificate(byte[] data)
	{
		// The format is detected from the bytes; no password and default key storage flags are
		// used.
		return new X509Certificate2(data);
	}

	/// <summary>
	/// Creates a certificate from a specified byte array.
	/// </summary>
	/// <param name="data">
	/// A byte array that contains a PKCS#12 (personal information exchange, .pfx) blob.
	/// </param>
	/// <param name="password">
	/// The password that is required to access the certificate data.
	/// </param>
	/// <param name="keyStorageFlags">
	/// A bitwise combination of the enumeration values that control
	/// where and how to import certificate.
	/// </param>
	/// <returns>
	/// The certificate that is contained in <paramref name="data"/>.
	/// </returns>
	public static X509Certificate2 LoadPkcs12(byte[] data, string password, X509KeyStorageFlags keyStorageFlags)
	{
		// The flags decide where and how a private key in the blob is stored.
		return new X509Certificate2(data, password, keyStorageFlags);
	}

	/// <summary>
	/// Creates a collection of certificates from a specified byte array.
	/// </summary>
	/// <param name="data">
	/// A byte array that contains a PKCS#12 (personal information exchange, .pfx) blob.
	/// </param>
	/// <param name="password">
	/// The password that is required to access the collection.
	/// </param>
	/// <param name="keyStorageFlags">
	/// A bitwise combination of the enumeration values that control
	/// where and how to import certificate.
	/// </param>
	/// <returns>
	/// The collection of certificates that are contained in <paramref name="data"/>.
	/// </returns>
	public static X509Certificate2Collection LoadPkcs12Collection(byte[] data, string password, X509KeyStorageFlags keyStorageFlags)
	{
		var ret = new X509Certificate2Collection();
		// Import adds every certificate found in the blob to the new collection.
		ret.Import(data, password, keyStorageFlags);

		return ret;
	}
}
