/*
 * Defines numeric identifiers for entry encryption and compression, a bit-flag set of entry
 * options, a read/write mode and a generic progress callback; the types hold no state.
 */
using System;

namespace Rebex.Zip.Internal
{
internal enum EncryptionAlgorithmId:int
{
 Des=26113,
 Rc2Old=26114,
 TripleDes168=26115,
 TripleDes112=26121,
 Aes128=26126,
 Aes192=26127,
 Aes256=26128,
 Rc2=26370,
 Blowfish=26400,
 Twofish=26401,
 Rc4=26625
}
internal enum CompressionMethod:byte
{
 Stored=0,
 Shrunk=1,
 Reduced1=2,
 Reduced2=3,
 Reduced3=4,
 Reduced4=5,
 Imploded=6,
 Tokenized=7,
 Deflated=8,
 Deflate64=9,
 DclImploded=10,
 Reserved11=11,
 Bzip2=12,
 Reserved13=13,
 Lzma=14,
 Reserved15=15,
 Reserved16=16,
 Reserved17=17,
 IbmTerse=18,
 IbmLz77=19
}
internal interface IProgressSink<T>
{
 void Report(T item,long bytes);
}
internal enum OperationMode:int
{
 None=0,
 Read=1,
 Write=2
}
/// <summary>
/// Flags combine by bitwise OR, so Encrypted with Utf8Encoding gives 0x801; testing one flag needs
/// masking with &amp; rather than equality.
/// </summary>
[Flags]internal enum GeneralPurposeFlags:ushort
{
 Encrypted=0x1,
 CompressionOption1=0x2,
 CompressionOption2=0x4,
 DataDescriptor=0x8,
 EnhancedDeflate=0x10,
 PatchedData=0x20,
 StrongEncryption=0x40,
 Utf8Encoding=0x800,
 CentralDirectoryEncrypted=0x2000
}
}
