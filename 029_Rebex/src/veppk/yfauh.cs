/*
 * Declares enums, two internal interfaces and a delegate with no logic of their own, so their
 * meaning comes from the code that uses them.
 */
using System;
using System.Buffers;
using System.ComponentModel;
using System.Threading.Tasks;

namespace veppk
{
    /// <summary>
    /// Values are not contiguous: zero, negatives from -1 to -5, then 0x2a to 0x2e and 0x30, so
    /// code must not assume a dense range.
    /// </summary>
    public enum yfauh
    {
        ydnvf = 0x00,

        xrcel = -1,

        wapvo = -2,

        rlaqg = -3,

        mtwer = -4,

        bhpvo = -5,

        gicdc = 0x30,

        ehidd = 0x2e,

        lsyyg = 0x2d,

        gbphb = 0x2c,

        hpgbq = 0x2b,

        mdprt = 0x2a,
    }

    internal enum TriState
    {
        None = 0x00,

        First = 0x01,

        Second = 0x02
    }

    /// <summary>
    /// Extends IDisposable, so callers should dispose each verifier after use.
    /// </summary>
    internal interface ISignatureVerifier : IDisposable
    {
        snqve Info { get; }

        void Initialize(asuiq parameters);
        oyvzc CreateState();

        int Verify(tcikm<byte> data, tcikm<byte> signature);
    }

    public enum yuafk
    {
        fztgm = 0x00,
        unpjz = 0x01
    }

    /// <summary>
    /// Byte-backed, and each name gives the decimal form of its value, e.g. Code117 is 0x75 =
    /// 7*16+5 = 117.
    /// </summary>
    internal enum MessageCode : byte
    {
        Code254 = 0xFE,

        Code117 = 0x75,

        Code116 = 0x74,

        Code115 = 0x73,

        Code114 = 0x72,

        Code113 = 0x71,

        Code112 = 0x70,

        Code111 = 0x6F,

        Code15 = 0x0F,
        Code20 = 0x14,
        Code24 = 0x18,
        Code13 = 0x0D,
        Code11 = 0x0B,

        Code0 = 0x00,
        Code1 = 0x01,

        Code2 = 0x02,

        Code4 = 0x04,

        Code5 = 0x05,

        Code8 = 0x08,
    }

    internal enum SingleFlag : byte
    {
        None = 0x00
    }

    /// <summary>
    /// Callers await the returned task to get a gvajm for the given endpoint.
    /// </summary>
    internal delegate Task<gvajm> EndPointDraterior(System.Net.EndPoint targetEndPoint);

    internal enum Stage
    {
        Stage0 = 0x00,
        Stage1 = 0x01,
        Stage2 = 0x02,
        Stage3 = 0x03
    }

    public enum ziyld
    {
        ayrnb = 0x00
    }

    /// <summary>
    /// Encode fills a caller-supplied hmlyl, while Decode returns one.
    /// </summary>
    internal interface IBlockTransform
    {
        void Encode(byte[] input, hmlyl output);

        hmlyl Decode(byte[] input);
    }

    /// <summary>
    /// Hidden from designers and editor listings, yet still public and usable.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public enum zxevf
    {
        nxcci = 0x00,

        lyekl = 0x01,

        iipaf = 0x02
    }
}
