/*
 * Byte-sized client certificate type codes 1, 3 and 4, matching the TLS values.
 */
namespace snsrg
{
internal enum ClientCertificateType : byte
{
RsaSign = 1,

RsaFixedDh = 3,

DssFixedDh = 4
}
}
