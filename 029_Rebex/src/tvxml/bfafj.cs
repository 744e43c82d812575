/*
 * Read-side mirror of the encrypting wrapper. The IV passed to kgvrf or pkdaz is stored by zscfi,
 * yrrom derives the per-record nonce from it and the read sequence number, and jvyxl hands the
 * five buffers to the wrapped decryptor. Dispose releases the decryptor before the inherited
 * header.
 */
using System.Runtime.CompilerServices;

namespace tvxml;

internal class bfafj : zscfi, fkrcl, wiaxp, jihlo, System.IDisposable, ttogt
{
    private readonly wqdrb decryptor;

    public bfafj(wqdrb aeadDecryptor)
    {
        // Rejecting null here means jvyxl and qknnl can use the decryptor without checking it
        // again.
        if (aeadDecryptor == null)
        {
            throw new System.ArgumentNullException("aeadDecryptor");
        }

        decryptor = aeadDecryptor;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void yrrom(kfyvx readRecordStatistics)
    {
        CheckStatistics(readRecordStatistics);
        mvtxw.wnooz(wlkzo, iluxe, readRecordStatistics.ayubj);
    }

    public void kgvrf(fhulo iv)
    {
        xldus((mepqk<byte>)iv);
    }

    public void pkdaz(ibfbj iv)
    {
        xldus((mepqk<byte>)iv);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int jvyxl(mepqk<byte> p0, mepqk<byte> p1, mepqk<byte> p2, mepqk<byte> p3, mepqk<byte> p4)
    {
        return decryptor.oetcm(p0, p1, p2, p3, p4);
    }

    protected override void qknnl(bool disposing)
    {
        if (disposing)
        {
            ((System.IDisposable)decryptor).Dispose();
        }

        base.qknnl(disposing);
    }

    private static void CheckStatistics(kfyvx readRecordStatistics)
    {
        if (readRecordStatistics == null)
        {
            throw new System.ArgumentNullException("readRecordStatistics");
        }
    }
}
