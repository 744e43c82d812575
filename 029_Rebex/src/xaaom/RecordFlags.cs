namespace xaaom;

/// <summary>
/// Byte-sized record flags; only None (0) is defined.
/// </summary>
internal enum RecordFlags : byte
{
    None
}
