/*
 * Builds X509Certificate2 objects from raw bytes, either as a single certificate, optionally with
 * a password and key storage flags, or as a collection imported from one byte array. Each method
 * forwards its arguments to the matching constructor or Import call.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Emulation.Security.Cryptography.X509Certificates;

/// <summary>
/// System.Security.Cryptography.X509Certificates.X509Certificate代替クラス。
/// </summary>
internal static class X509CertificateFactory
{
    /// <summary>
    /// System.Security.Cryptography.X509Certificates.X509Certificate.New(byte[])代替メソッド。
    /// </summary>
    public static X509Certificate2 Create(byte[] rawData)
    {
        // Parsing happens in the constructor, so malformed bytes throw here rather than on later
        // use.
        return new X509Certificate2(rawData);
    }

    /// <summary>
    /// System.Security.Cryptography.X509Certificates.X509Certificate.New(byte[], string, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags)代替メソッド。
    /// </summary>
    public static X509Certificate2 Create(
        byte[] rawData,
        string password,
        X509KeyStorageFlags keyStorageFlags
    )
    {
        // The password and flags pass through unchanged; the flags decide how and where any
        // private key is stored.
        return new X509Certificate2(rawData, password, keyStorageFlags);
    }

    /// <summary>
    /// System.Security.Cryptography.X509Certificates.X509Certificate2Collection.Import(byte[], string, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags)代替メソッド。
    /// </summary>
    public static X509Certificate2Collection ImportCollection(
        byte[] rawData,
        string password,
        X509KeyStorageFlags keyStorageFlags
    )
    {
        X509Certificate2Collection xcc = new();
        // Import fills the fresh, empty collection, so the result holds every certificate in the
        // data, such as a chain inside a PFX.
        xcc.Import(rawData, password, keyStorageFlags);
        return xcc;
    }
}
