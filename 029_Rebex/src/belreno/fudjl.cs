/*
 * Disposable. aljua builds a crtgy from a cocms source, and adgfy maps a rszel of crtgy items to
 * xozyd using a header buffer.
 */
using System;

namespace belreno
{
     interface fudjl : IDisposable
    {
        crtgy aljua(cocms source, wyxoj options, vxopx context);

        rszel<xozyd> adgfy(rszel<crtgy> items, mtyfy<byte> headerBuffer, risan settings);
    }
}
