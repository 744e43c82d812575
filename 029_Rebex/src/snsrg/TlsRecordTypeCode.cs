/*
 * Record types 20 to 23, with the same values as TlsContentTypeCode but no None.
 */
namespace snsrg
{
internal enum TlsRecordTypeCode : byte
{
ChangeCipherSpec = 20,

Alert = 21,

Handshake = 22,

ApplicationData = 23
}
}
