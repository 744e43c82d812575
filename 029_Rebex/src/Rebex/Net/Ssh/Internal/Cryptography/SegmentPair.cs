namespace Rebex.Net.Ssh.Internal.Cryptography;

/// <summary>
/// Holds a pair of byte segments, the first of which is mandatory.
/// </summary>
internal class SegmentPair
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SegmentPair"/> class.
    /// </summary>
    /// <param name="primary">Mandatory segment.</param>
    /// <param name="secondary">Optional segment.</param>
    public SegmentPair(MemorySegment<byte> primary, MemorySegment<byte> secondary)
    {
        // Only the primary segment is validated. A null secondary is accepted and stored
        // unchanged, so code reading Secondary must check IsNull itself.
        if (primary.IsNull)
            throw new ArgumentNullException(global::Strings.Get(1269));

        // This class assigns the segments only here, so both stay fixed for the object's lifetime.
        Primary = primary;
        Secondary = secondary;
    }


    /// <summary>
    /// Gets the mandatory segment.
    /// </summary>
    public MemorySegment<byte> Primary { get; private set; }


    /// <summary>
    /// Gets the optional segment.
    /// </summary>
    public MemorySegment<byte> Secondary { get; private set; }


    /// <summary>
    /// Gets the first shared default segment.
    /// </summary>
    public static MemorySegment<byte> DefaultPrimary => (MemorySegment<byte>)ByteConstants.First;


    /// <summary>
    /// Gets the second shared default segment.
    /// </summary>
    public static MemorySegment<byte> DefaultSecondary => (MemorySegment<byte>)ByteConstants.Second;
}
