/*
 * Random-byte source over rzwlg.nqemi. khzoe returns the requested number of bytes after a
 * disposal check, eowng turns four of them into a uint, and jkzto reduces that value modulo
 * maximum.
 */
using System;

namespace tvxml;

internal class xpvrs : jtuek, IDisposable
{
    private bool disposed;

    public mepqk<byte> khzoe(int numberOfBytes)
    {
        yctov();

        if (numberOfBytes <= 0)
        {
            throw new ArgumentOutOfRangeException("numberOfBytes");
        }

        return (mepqk<byte>)rzwlg.nqemi(numberOfBytes);
    }

    public uint eowng()
    {
        byte[] array = khzoe(4).rgvsq();
        return BitConverter.ToUInt32(array, 0);
    }

    public uint jkzto(uint maximum)
    {
        // For example, a value of 10 with maximum 3 gives 1, and a maximum of 0 throws
        // DivideByZeroException.
        return eowng() % maximum;
    }

    public void Dispose()
    {
        if (disposed)
        {
            return;
        }

        anlfu(true);
        disposed = true;
    }

    protected void anlfu(bool disposing)
    {
    }

    protected virtual void yctov()
    {
        if (disposed)
        {
            gyktu.hrgrr(GetType());
        }
    }
}
