/*
 * Extends fflka with two methods that take an ArraySegment<byte> and return drvtr<int>.
 */
using System;

namespace belreno
{
    interface mrkob : fflka
    {
        drvtr<int> izoym(ArraySegment<byte> bufferSegment);

        drvtr<int> mhlyt(ArraySegment<byte> bufferSegment);
    }
}
