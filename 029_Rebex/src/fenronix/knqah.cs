/*
 * Builds zbhub values from a frhao source and tlcar package, optionally with zkqqm flags, and
 * yields them from received bytes.
 */
using System;

namespace fenronix
{
    internal interface knqah : ouwwd, IDisposable
    {
        zbhub esxpk(frhao source, tlcar package);

        zbhub fowew(frhao source, tlcar package, zkqqm flags);

        pdhfa<zbhub> ltlnb(xmfen<byte> receivedData);

        pdhfa<zbhub> zvitg(xmfen<byte> receivedData);
    }
}
