/*
 * Builds an rllfw, the value type stored in ydhvd.psnve, and maps rllfw items to dxjuk.
 */
using System;
using Rebex.Net;

namespace rpolm
{
    internal interface zvwyc : IDisposable
    {
        rllfw wjztq(laowu p0, grfez p1, baaqd p2);
        ebkeh<dxjuk> iiciw(ebkeh<rllfw> p0, iqizc<byte> p1, dwjtz p2);
    }
}
