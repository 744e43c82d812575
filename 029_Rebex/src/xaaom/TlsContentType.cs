namespace xaaom;

/// <summary>
/// TLS record content types as byte wire values, for example Handshake is 0x16 (22); None is 0.
/// </summary>
internal enum TlsContentType : byte
{
    None = 0,
    ChangeCipherSpec = 0x14,
    Alert = 0x15,
    Handshake = 0x16,
    ApplicationData = 0x17
}
