/*
 * Enum of distinct 32-bit constants; None is zero, so a KeyBlobMagic field that is never set reads
 * as None.
 */
namespace swhhl {
    internal enum KeyBlobMagic {
        None = 0,

        EcsMagic = 0x45435300,
        EckMagic = 0x45434B00,
        EcdPublicMagic = 0x45434450,
        EcdPrivateMagic = 0x45434456,
        EckPublicMagic = 0x45434B50,
        EckPrivateMagic = 0x45434B56,
        EcdMagic = 0x45434400,
        EckShortMagic = 0x0045434B,
    }
}
