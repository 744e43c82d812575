/*
 * Byte codes for certificate kinds; Unknown is 255, well apart from the 0–2 of the others.
 */
namespace tomjb;

internal enum CertificateType : byte
{
    X509 = 0,
    OpenPgp = 1,
    RawPublicKey = 2,
    Unknown = 255
}
