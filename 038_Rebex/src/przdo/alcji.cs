/*
 * Holds one extension as an OID string, a criticality flag and an encoded value, with a factory
 * that builds one from nonce bytes.
 */
using System.Security.Cryptography;
namespace przdo;
public class alcji : dllyv
{
/// <summary>
/// Both OIDs sit in the id-pkix-ocsp arc.
/// </summary>
public const string iserm = "1.3.6.1.5.5.7.48.1.2";
public const string vvzqt = "1.3.6.1.5.5.7.48.1.5";
internal alcji()
{
return;
}
public alcji(string oid, bool critical, byte[] value) : base(new dyuiq(oid), critical, value)
{
}
public static alcji oyqdu(byte[] nonce)
{
// The nonce is wrapped in iwlcz and encoded with nrozr, and the result is stored as a non-critical
// value.
return new alcji(bg.ck(27499), false, new iwlcz(nonce).nrozr());
}
}
