/*
 * Turns raw certificate bytes into a single X509Certificate2, optionally with a password and
 * key-storage flags, or into a collection of every certificate the data holds.
 */
using System.Security.Cryptography.X509Certificates;
namespace CertificateSupport
{
internal static class CertificateLoader
{
public static X509Certificate2 LoadCertificate(byte[] d)
{
return new X509Certificate2(d);
}
public static X509Certificate2 LoadCertificate(byte[] d, string p, X509KeyStorageFlags f)
{
return new X509Certificate2(d,p,f);
}
public static X509Certificate2Collection LoadCollection(byte[] d, string p, X509KeyStorageFlags f)
{
var collection = new X509Certificate2Collection();
// Import adds all certificates found in the data, so a PKCS#12 blob carrying a chain yields each
// one.
collection.Import(d,p,f);
return collection;
}
}
}
