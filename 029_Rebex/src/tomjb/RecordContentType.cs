/*
 * The same record content types 20–23 as ContentType, plus None at 0 as the default.
 */
namespace tomjb;

internal enum RecordContentType : byte
{
    None = 0,
    ChangeCipherSpec = 20,
    Alert = 21,
    Handshake = 22,
    ApplicationData = 23
}
