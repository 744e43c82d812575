/*
 * Wraps an AEAD encryptor for record protection. A caller first installs the IV with crtfg or
 * niprt. Before each record, yqmoc rebuilds the inherited nonce from that IV and the write
 * sequence number, and ztkvs then encrypts through the wrapped encryptor. Disposal releases the
 * encryptor first and then the header held by zscfi.
 */
using System.Runtime.CompilerServices;

namespace tvxml;

internal class ahfbh : zscfi, fxfzr, maoct, jihlo, System.IDisposable, blpse
{
    private readonly yvvcx encryptor;

    public ahfbh(yvvcx aeadEncryptor)
    {
        encryptor = aeadEncryptor;
    }

    public void crtfg(ibfbj iv)
    {
        xldus((mepqk<byte>)iv);
    }

    public void niprt(fhulo iv)
    {
        xldus((mepqk<byte>)iv);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void yqmoc(gmqpi writeRecordStatistics)
    {
        // A null statistics object is refused before its nbyov sequence number is read, so it
        // fails with ArgumentNullException and not NullReferenceException.
        CheckStatistics(writeRecordStatistics);
        mvtxw.wnooz(wlkzo, iluxe, writeRecordStatistics.nbyov);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int ztkvs(mepqk<byte> p0, mepqk<byte> p1, mepqk<byte> p2, mepqk<byte> p3, mepqk<byte> p4)
    {
        return encryptor.quiuk(p0, p1, p2, p3, p4);
    }

    protected override void qknnl(bool disposing)
    {
        if (disposing)
        {
            ((System.IDisposable)encryptor).Dispose();
        }

        base.qknnl(disposing);
    }

    private static void CheckStatistics(gmqpi writeRecordStatistics)
    {
        if (writeRecordStatistics == null)
        {
            throw new System.ArgumentNullException("writeRecordStatistics");
        }
    }
}
