/*
 * Minimum version numbers an entry requires for each feature.
 */
namespace ymnzg
{
    internal enum VersionNeeded : ushort
    {
        Default = 10,
        VolumeLabel = 11,
        Deflate = 20,
        /// <summary>
        /// Shares 20 with Deflate, as LargeFile shares 45 with Zip64, so turning either value back
        /// into a name cannot tell them apart.
        /// </summary>
        Folder = 20,
        Deflate64 = 21,
        Implode = 25,
        PatchDataSet = 27,
        Zip64 = 45,
        CentralDirectoryEncryption = 62,
        LargeFile = 45,
    }
}
