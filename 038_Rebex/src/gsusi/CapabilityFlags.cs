/*
 * Names single bits Bit0 to Bit12 and wider masks over them.
 */
namespace gsusi {

    /// <summary>
    /// For internal use only.
    /// </summary>
    internal enum CapabilityFlags {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128,
        Bit8 = 256,
        Bit9 = 512,
        Bit10 = 1024,
        Bit11 = 2048,
        Bit12 = 4096,
        /// <summary>
        /// Holds Bit4, Bit5, Bit7 and bits 20 to 23.
        /// </summary>
        MaskA = 0xF000B0,
        MaskB = 0xF000038,
        All = int.MaxValue,
    }

}
