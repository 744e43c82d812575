/*
 * Byte-backed enum whose twenty members run in order from 0 (C) to 19 (RH).
 */
namespace Rebex.IO.Compression
{
	internal enum FMW : byte
    {
        C,
        L,
        U,
        M,
        N,
        O,
        J,
        B,
        I,
        Q,
        D,
        PH,
        HH,
        CH,
        GH,
        VH,
        LH,
        WH,
        UH,
        RH
    }
}
