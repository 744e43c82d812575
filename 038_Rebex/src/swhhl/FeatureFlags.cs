/*
 * Bit-position values Bit0 to Bit17, built by shifting, plus preset mask values.
 */
namespace swhhl {
    internal enum FeatureFlags {
        Bit0 = 1<<0,
        Bit1 = 1<<1,
        Bit2 = 1<<2,
        Bit3 = 1<<3,
        Bit4 = 1<<4,
        Bit5 = 1<<5,
        Bit6 = 1<<6,
        Bit7 = 1<<7,
        Bit8 = 1<<8,
        Bit9 = 1<<9,
        Bit10 = 1<<10,
        Bit11 = 1<<11,
        Bit12 = 1<<12,
        Bit13 = 1<<13,
        Bit14 = 1<<14,
        Bit15 = 1<<15,
        Bit16 = 1<<16,
        Bit17 = 1<<17,
        Mask1 = 15728816,
        Mask2 = 251658296,
        /// <summary>
        /// Equals int.MaxValue, so every bit except the sign bit is set.
        /// </summary>
        All = 2147483647,
    }
}
