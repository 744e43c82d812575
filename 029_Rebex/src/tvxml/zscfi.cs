/*
 * Shared state for record encryptors and decryptors: the current IV, a nonce buffer sized to match
 * it, and a header that tsicl.fworx issues for a 5-byte buffer and takes back on disposal. Derived
 * classes set the IV through xldus and write each record's nonce into iluxe.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace tvxml;

internal class zscfi : jihlo, IDisposable
{
    private readonly hkhsh header;
    private mepqk<byte> iv;
    private bool disposed;
    private mepqk<byte> nonce;

    protected mepqk<byte> iluxe
    {
        get
        {
            return nonce;
        }
        set
        {
            nonce = value;
        }
    }

    public mepqk<byte> wlkzo
    {
        get
        {
            return iv;
        }
        set
        {
            iv = value;
        }
    }

    public zscfi()
    {
        byte[] buffer = new byte[5];
        header = tsicl.fworx.izsyh((mepqk<byte>)buffer);
        disposed = false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public hkhsh qlbfa()
    {
        return header;
    }

    public mepqk<byte> ztyrr
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            return nonce;
        }
    }

    public void Dispose()
    {
        if (disposed)
        {
            return;
        }

        qknnl(true);
        disposed = true;
    }

    public qdusm mzosi
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            // The tag length is a constant 16 for every instance.
            return new qdusm(16);
        }
    }

    protected virtual void qknnl(bool disposing)
    {
        // Overrides must call this base method so the header is returned to tsicl.fworx. Both
        // derived wrappers do this after disposing their cipher.
        tsicl.fworx.mdrkw(header);
    }

    [Conditional("DEBUG")]
    protected virtual void uuhfc()
    {
        if (disposed)
        {
            gyktu.hrgrr(GetType());
        }
    }

    protected void xldus(mepqk<byte> newIv)
    {
        iv = newIv;
        // The nonce array is reallocated only when the IV length changes, so an IV of the same
        // length reuses the buffer that mvtxw.wnooz overwrites.
        if (nonce.nmlyf != iv.nmlyf)
        {
            nonce = (mepqk<byte>)new byte[iv.nmlyf];
        }
    }
}
