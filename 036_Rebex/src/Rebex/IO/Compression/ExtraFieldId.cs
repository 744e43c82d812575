/*
 * Identifies ZIP extra field kinds. Members without a value continue from the previous one, so
 * BZip is 0x6602, Unix 0x660F, Ntfs 0x6610 and UnixExtra 0x6721.
 */
namespace Rebex.IO.Compression
{
        internal enum ExtraFieldId
        {
                Aes = 0x6601,
                BZip,
                StrongEncryption,
                Zip64 = 0x6609,
                ExtendedTimestamp = 0x660E,
                Unix,
                Ntfs,
                UnicodePath = 0x6702,
                AsiUnix = 0x6720,
                UnixExtra,
                DataDescriptorEnd = 0x6801
        }
}
