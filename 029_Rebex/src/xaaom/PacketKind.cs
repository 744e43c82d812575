namespace xaaom;

/// <summary>
/// Byte-sized packet kinds from None (0) to Error (8).
/// </summary>
internal enum PacketKind : byte
{
    None,
    Data,
    Control,
    Acknowledge,
    Ping,
    Pong,
    Reset,
    Close,
    Error
}
