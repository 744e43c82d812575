/*
 * Supplies fixed product metadata and loads X.509 certificates from raw bytes, either singly or as
 * a collection.
 */
using System.Numerics;
using System.Security.Cryptography;
namespace tlczo
{internal static class ProductInfoProvider{public static ypbsj GetProductInfo(){
    // A new object is built on each call; build 9048 repeats as the last part of the version
    // string.
    return new ypbsj(zwthf.cwpme,"Common",9048,"7.0.9048",".NET 8.0",pbvrn.nxoxm);}}}
namespace tlczo
{using System.Security.Cryptography;using System.Security.Cryptography.X509Certificates;internal static class CertificateLoader{
public static X509Certificate2 LoadCertificate(byte[]p0){return new X509Certificate2(p0);}
public static X509Certificate2 LoadCertificate(byte[]p0,string p1,X509KeyStorageFlags p2){return new X509Certificate2(p0,p1,p2);}
/// <summary>
/// Import adds every certificate found in the bytes, whereas the constructors yield a single
/// certificate.
/// </summary>
public static X509Certificate2Collection LoadCollection(byte[]p0,string p1,X509KeyStorageFlags p2){X509Certificate2Collection a=new X509Certificate2Collection();a.Import(p0,p1,p2);return a;}
}}
