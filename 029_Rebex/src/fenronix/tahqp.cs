/*
 * Extends qdwij and zfxvu with an int, an inner zfxvu, a taqgv<zcdcn> and a TlsVersion query that
 * takes an sdeph.
 */
using System;

namespace fenronix
{
    internal interface tahqp : IDisposable, qdwij, zfxvu
    {
        int yotby { get; }

        zfxvu hrcrv { get; }

        exdps macox { get; }

        taqgv<zcdcn> tsvzd { get; }

        taqgv<voops<Rebex.Net.TlsVersion>> zwoyq(sdeph by);

        exdps gypww();
    }
}
