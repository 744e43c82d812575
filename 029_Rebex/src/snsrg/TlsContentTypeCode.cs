/*
 * Record content types 20 to 23, with None (0) as the default.
 */
namespace snsrg
{
internal enum TlsContentTypeCode : byte
{
None = 0,

ChangeCipherSpec = 20,

Alert = 21,

Handshake = 22,

ApplicationData = 23
}
}
