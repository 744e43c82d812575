/*
 * Aggregates six base contracts and adds two ArraySegment buffer methods returning woueo<int>.
 */
using System;

namespace fenronix
{
    internal interface kxgrh : zfxvu, nshce, nqsel, IDisposable, iljnr, axezo
    {
        woueo<int> tuuax(ArraySegment<byte> buffer);

        woueo<int> flxrm(ArraySegment<byte> buffer);
    }
}
