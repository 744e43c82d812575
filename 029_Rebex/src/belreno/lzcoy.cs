/*
 * Disposable base of eskff, igobp and jolum; exposes an sasdg, two byte buffers and a method that
 * returns nfyot.
 */
using System;

namespace belreno
{
    interface lzcoy : IDisposable
    {
        sasdg wlyat { get; }

        nfyot imacw();

        mtyfy<byte> yszrx { get; }

        mtyfy<byte> pnysg { get; }
    }
}
