using System.Runtime.CompilerServices;

namespace przdo
{
    /// <summary>
    /// Builds the additional data of a protected TLS 1.3 record.
    /// </summary>
    internal static class ewrij
    {
        /// <summary>
        /// Writes the record header used as additional data: opaque type, legacy record version and record length.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ylkjz wqufg(int length, emyfj contentType, snwfy writer)
        {
            // Resets the writer position because the writer is reused. The output is exactly 5
            // bytes: type, version, length.
            writer.lmsgk = 0;
            writer.olsyd((byte)contentType);
            // 771 is 0x0303, the fixed legacy version written into the additional data whatever
            // the header held.
            writer.xaadq((ushort)771);
            // The length must be the whole protected fragment including the tag, as received. The
            // cast keeps only the low 16 bits.
            writer.xaadq((ushort)length);
            return new ylkjz(writer.eduxf());
        }
    }
}
