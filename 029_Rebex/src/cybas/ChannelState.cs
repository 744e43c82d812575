namespace cybas;

/// <summary>
/// None is zero, which marks a channel that has not been opened yet.
/// </summary>
internal enum ChannelState : int
{
    None = 0,
    Opening = 1, // 0x00000001
    Open = 2, // 0x00000002
    Closed = 3, // 0x00000003
}
