/*
 * Provides the masking shared by frame readers and writers. When built with masking, each
 * NewMaskKey call fills a 4-byte key with random bytes, and CopyMasked XORs data with that key;
 * without masking it copies bytes unchanged.
 */
using System;
using System.Security;
using System.Security.Authentication;
namespace oflwg
{
    class FrameCodec
{
    protected const global::Rebex.LogLevel FrameLogLevel = (global::Rebex.LogLevel)20;
    protected const global::Rebex.LogLevel RawDataLogLevel = (global::Rebex.LogLevel)10;

    private readonly byte[] maskKey;
    /// <summary>
    /// Position in the key for the next byte. It is kept between CopyMasked calls so that a payload
    /// copied in several chunks continues the key rotation.
    /// </summary>
    private int maskIndex;


    protected FrameCodec(bool useMask)
    {
        maskKey = useMask ? new byte[4] : null;
        maskIndex = 0;
    }

    protected uint NewMaskKey()
    {
        global::Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(maskKey);
        maskIndex = 0;
        return (uint)mmhdc.scysj(maskKey, 0);
    }

    protected void CopyMasked(byte[] source, int sourceIndex, byte[] destination, int destinationIndex, int count)
    {
        if (maskKey == null)
        {
            Array.Copy(source, sourceIndex, destination, destinationIndex, count);
            return;
        }
        while (count > 0)
        {
            count--;
            destination[destinationIndex] = (byte)(source[sourceIndex] ^ maskKey[maskIndex]);
            sourceIndex++;
            destinationIndex++;
            maskIndex = (maskIndex + 1) & 0x3;
        }
    }
}
}
