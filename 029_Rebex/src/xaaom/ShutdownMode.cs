namespace xaaom;

/// <summary>
/// Shutdown modes: None (0), Graceful (1), Abort (2).
/// </summary>
internal enum ShutdownMode
{
    None,
    Graceful,
    Abort
}
