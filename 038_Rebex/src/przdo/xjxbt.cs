/*
 * Holds a signature made of an algorithm identifier, a signature value and an optional certificate
 * collection. Decoding matches children by position or tag, and qqtyr requires the first two.
 * Writing emits the collection under context tag [0] only when it has certificates.
 */
using CertificateCollection = Rebex.Security.Certificates.CertificateCollection;
namespace przdo;
internal class xjxbt : xhzls
{
private ltose signatureAlgorithm;
private zvujo signatureValue;
private CertificateCollection certificates;
internal xjxbt()
{
return;
}
void xhzls.egoam(ydwri type, bool constructed, int tag)
{
fcgca.jkthr(ydwri.ghauf, type, constructed);
return;
}
/// <summary>
/// 0 and 1 are the untagged algorithm and value. 65536 is the collection wrapped as [0], created
/// with false. Any other tag returns null.
/// </summary>
xhzls xhzls.rledk(ydwri type, bool constructed, int tag)
{
if (tag == 0)
{
signatureAlgorithm = new ltose();
return signatureAlgorithm;
}
if (tag == 1)
{
signatureValue = new zvujo();
return signatureValue;
}
if (tag == 65536)
{
certificates = new CertificateCollection(false);
return new wvjhr(certificates, 0);
}
return null;
}
void xhzls.qqtyr()
{
if (signatureAlgorithm is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(27631));
}
if (signatureValue is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(27576));
}
}
void xhzls.vszwr(byte[] buffer, int offset, int count)
{
return;
}
/// <summary>
/// A null or empty collection is left out, which matches its optional handling on input.
/// </summary>
void xhzls.xshbp(qiytt writer)
{
if (certificates is not null && certificates.Count != 0)
{
writer.upmga(signatureAlgorithm, signatureValue, new wvjhr(certificates, 0));
return;
}
writer.upmga(signatureAlgorithm, signatureValue);
}
}
