/*
 * Combines four base contracts with two ArraySegment buffer methods returning taqgv<int>, a
 * TlsVersion query and three parameterless exdps methods.
 */
using System;

namespace fenronix
{
    internal interface kmblm : gburm, xwcej, IDisposable, iljnr
    {
        exdps kshhg();

        taqgv<int> wqokj(ArraySegment<byte> buffer);

        taqgv<int> wgefu(ArraySegment<byte> buffer);

        exdps fjoyt();

        taqgv<voops<Rebex.Net.TlsVersion>> finqz();

        exdps vosie();
    }
}
