/*
 * Version values stored as 16-bit unsigned numbers; Directory and Deflate share 0x14, and Zip64
 * and Zip64Directory share 0x2D, so each pair compares equal.
 */
namespace ZipInternals
{
    internal enum ExtractVersion : ushort
    {
        Default = 0xA,

        VolumeLabel = 0xB,

        Directory = 0x14,

        Deflate = 0x14,

        Deflate64 = 0x15,

        ImplodeDcl = 0x19,

        PatchData = 0x1B,

        Zip64 = 0x2D,

        CentralDirectoryEncryption = 0x3E,

        Zip64Directory = 0x2D,

    }
}
