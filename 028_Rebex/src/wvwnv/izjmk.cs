using Rebex;
using Rebex.Net;

namespace wvwnv
{
    /// <summary>
    /// Channel interface; the tunnel code receives one of these, or null, when a connect attempt
    /// completes.
    /// </summary>
    internal interface izjmk
    {
        int vtowk { get; }
        string dwgli { get; }
        void nryyh(string p0, int p1, int p2);
        void puooq(udegh channel, string p1);
        void lmdvr(byte[] data, int offset, int count);
        void cweci();
        void gfudk();
        void zsgkp();
    }
}
