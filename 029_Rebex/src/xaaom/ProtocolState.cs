namespace xaaom;

/// <summary>
/// Connection states; Closing is pinned to 4, so 3 has no name and Closed and Failed become 5 and
/// 6.
/// </summary>
internal enum ProtocolState
{
    Initial,
    Connecting,
    Connected,
    Closing = 4,
    Closed,
    Failed
}
