/*
 * Values are 16-bit, so they map to a ushort version field.
 */
namespace rpolm
{
    internal enum TlsProtocolVersion : ushort
    {
        /// <summary>
        /// Zero lies outside the named 769 to 772 range and is the default.
        /// </summary>
        vxqqs = 0,
        oywas = 769,
        umdgn = 770,
        xmdny = 771,
        zbdqb = 772
    }
}
