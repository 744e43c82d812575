/*
 * Option bits with masks. For example, (options & CompressionMask) == Compression tests bit 16
 * within the mask 48.
 */
namespace pndmn {
    using System;
    [Flags]
    internal enum TransportOptions {
        Basic=1,Extended=2,Compression=16,CompressionMask=48,Encryption=256,EncryptionMask=768
    }
}
