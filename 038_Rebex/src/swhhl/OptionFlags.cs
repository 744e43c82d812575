/*
 * Single-bit flags with no None member; bits 15 and 24 (32768 and 16777216) have no member.
 */
namespace swhhl {
    [System.Flags]
    internal enum OptionFlags {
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
        Bit13 = 8192,
        Bit14 = 16384,
        Bit16 = 65536,
        Bit17 = 131072,
        Bit18 = 262144,
        Bit19 = 524288,
        Bit20 = 1048576,
        Bit21 = 2097152,
        Bit22 = 4194304,
        Bit23 = 8388608,
        Bit25 = 33554432,
        /// <summary>
        /// The largest member is 67108864, bit 26; no member uses a higher bit.
        /// </summary>
        Bit26 = 67108864,
    }
}
