/*
 * Identifies a certificate by a hash algorithm, two issuer hashes and a serial number. It is
 * either built from raw values or filled by the decoder. Decoding matches children by position, 0
 * to 3, and qqtyr rejects any of the four that is missing. Writing emits all four in that same
 * order as one element. The byte-array getters return the ihtaf of each stored wrapper. They fail
 * with a null reference if the object was created empty and never decoded.
 */
using System.Security.Cryptography;
namespace przdo;
public class fwdvc : xhzls
{
private ltose hashAlgorithm;
/// <summary>
/// Converts the stored algorithm identifier back to a HashingAlgorithmId through qltju with false,
/// the same flag passed to kpeeu when it is built.
/// </summary>
public Rebex.Security.Cryptography.HashingAlgorithmId gxcrf
{
get
{
{
return hashAlgorithm.qltju(false);
}
}}
private iwlcz issuerNameHash;
public byte[] ahbsq
{
get
{
{
return issuerNameHash.ihtaf;
}
}}
private iwlcz issuerKeyHash;
public byte[] tzggc
{
get
{
{
return issuerKeyHash.ihtaf;
}
}}
private henaf serialNumber;
public byte[] zupfs
{
get
{
{
return serialNumber.ihtaf;
}
}}
public fwdvc()
{
return;
}
public fwdvc(byte[] serial, byte[] nameHash, byte[] keyHash, Rebex.Security.Cryptography.HashingAlgorithmId algorithm)
{
hashAlgorithm = ltose.kpeeu(algorithm, false);
issuerNameHash = new iwlcz(nameHash);
issuerKeyHash = new iwlcz(keyHash);
serialNumber = new henaf(serial, false);
}
void xhzls.egoam(ydwri type, bool constructed, int tag)
{
fcgca.jkthr(ydwri.ghauf, type, constructed);
return;
}
/// <summary>
/// Positions 0 to 3 are the algorithm, issuer name hash, issuer key hash and serial number. Any
/// other tag returns null.
/// </summary>
xhzls xhzls.rledk(ydwri type, bool constructed, int tag)
{
switch (tag)
{
case 0 :
hashAlgorithm = new ltose();
return hashAlgorithm;
case 1 :
issuerNameHash = new iwlcz();
return issuerNameHash;
case 2 :
issuerKeyHash = new iwlcz();
return issuerKeyHash;
case 3 :
serialNumber = new henaf();
return serialNumber;
default :
return null;
}
}
void xhzls.qqtyr()
{
if (hashAlgorithm is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(27349));
}
if (issuerNameHash is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(27361));
}
if (issuerKeyHash is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(27315));
}
if (serialNumber is null)
{
throw new System.Security.Cryptography.CryptographicException(bg.ck(27484));
}
}
void xhzls.vszwr(byte[] buffer, int offset, int count)
{
return;
}
/// <summary>
/// All four fields are required, so nothing is optional here.
/// </summary>
void xhzls.xshbp(qiytt writer)
{
writer.upmga(hashAlgorithm, issuerNameHash, issuerKeyHash, serialNumber);
}
}
