namespace xaaom;

/// <summary>
/// Read modes: None (0), Partial (1), Full (2), Peek (3).
/// </summary>
internal enum ReadMode
{
    None,
    Partial,
    Full,
    Peek
}
