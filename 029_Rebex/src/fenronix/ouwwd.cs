/*
 * Disposable contract that creates a zbhub from category, package and source, and maps packet
 * sequences together with received data.
 */
using System;

namespace fenronix
{
    internal interface ouwwd : IDisposable
    {
        zbhub szuor(bnijr category, tlcar package, frhao source);

        sjcyf<ycbze> sixkr(sjcyf<zbhub> packets, xmfen<byte> receivedData, borhw state);
    }
}
