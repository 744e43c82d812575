namespace swhhl {
    using System.Runtime.InteropServices;

    /// <summary>
    /// All three fields share offset 0, so they hold one array reference viewed as different
    /// element types. Reading through a wider type does not change the array's recorded element
    /// count, so work out the bounds from the original byte length.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct ArrayOverlay {

        // In the case of byte-based data.
        [FieldOffset( 0)] public byte[]   Bytes;

        // In the case of 64-bit based data.
        [FieldOffset( 0)] public ulong[]  UInt64s;

        // In the case of 32-bit based data.
        [FieldOffset( 0)] public uint[]   UInt32s;
    }
}
