/*
 * Contract with settable int, string and DecompressionMethods properties, read-only nhjls and
 * nhole, and three calls, one taking a success flag and one an event source with an Exception.
 */
using System.Net;

namespace huxpi
{
    using System;
    using System.Net;
    using Rebex.Net;

    internal interface mplvq
    {
        int ozltb { get; set; }
        nhjls exlls { get; }
        string zqozk { get; set; }
        DecompressionMethods bxosy { get; set; }
        nhole dwjdy { get; }
        void snjgg();
        void eatoe(bool success);
        void rnguq(string eventSource, Exception exception);
    }
}
