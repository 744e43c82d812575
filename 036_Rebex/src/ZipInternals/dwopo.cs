/*
 * Declares the ZIP general-purpose bit flags, an encryption category and numeric encryption
 * algorithm identifiers, and none of these three enums refers to another.
 */
using System;

namespace ZipInternals
{
    
    /// <summary>
    /// Combinable bits in a ushort: Utf8Encoding is bit 11 (0x0800) and MaskedLocalHeader is bit 13
    /// (0x2000).
    /// </summary>
    [Flags]
    internal enum GeneralPurposeFlags : ushort
    {
        
        Encrypted = 1 << 0x00,
        
        CompressionOption1 = 1 << 0x01,
        
        CompressionOption2 = 1 << 0x02,
        
        DataDescriptor = 1 << 0x03,
        
        EnhancedDeflate = 1 << 0x04,
        
        PatchedData = 1 << 0x05,
        
        StrongEncryption = 1 << 0x06,
        
        Utf8Encoding = 1 << 0x0B,
        
        MaskedLocalHeader = 1 << 0x0D
    }

    /// <summary>
    /// A default-initialised value is None, because None is 0.
    /// </summary>
    internal enum EncryptionKind
    {
        None = 0,
        Traditional = 1,
        Strong = 2
    }

    
    internal enum EncryptionAlgorithmId
    {
        
        Des = 0x6601,
        
        Rc2Old = 0x6602,
        
        TripleDes168 = 0x6603,
        
        TripleDes112 = 0x6609,
        
        Aes128 = 0x660E,
        
        Aes192 = 0x660F,
        
        Aes256 = 0x6610,
        
        Rc2 = 0x6702,
        
        Blowfish = 0x6720,
        
        Twofish = 0x6721,

        Rc4 = 0x6801
    }
}
