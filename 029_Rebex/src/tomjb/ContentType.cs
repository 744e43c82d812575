/*
 * Byte values of the TLS record content type, 20 through 23; unlike RecordContentType it has no
 * zero member.
 */
namespace tomjb;

internal enum ContentType : byte
{
    ChangeCipherSpec = 20,
    Alert = 21,
    Handshake = 22,
    ApplicationData = 23
}
