/*
 * Names the ZIP compression method codes. Each member's byte value is its position, running from
 * Stored as 0 to IbmLz77 as 19.
 */
namespace ZipInternals
{
    internal enum CompressionMethodId : byte
    {
        
        Stored,
        
        Shrunk,
        
        Reduced1,
        
        Reduced2,
        
        Reduced3,
        
        Reduced4,
        
        Imploded,
        
        Tokenized,
        
        Deflated,
        
        Deflate64,
        
        PkwareImplode,
        
        /// <summary>
        /// The reserved placeholders keep later positions fixed, so BZip2 stays 12.
        /// </summary>
        Reserved11,
        
        BZip2,
        
        Reserved13,
        
        Lzma,
        
        Reserved15,
        
        Reserved16,
        
        Reserved17,
        
        IbmTerse,
        
        IbmLz77
    }
}
