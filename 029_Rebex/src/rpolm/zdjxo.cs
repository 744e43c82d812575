using System.Net;
using System.Threading;

namespace rpolm
{
    /// <summary>
    /// Holds settable options, a cancellation source and three operations.
    /// </summary>
    internal interface zdjxo
    {
        int emulu { get; set; }
        /// <summary>
        /// Get-only; callers cancel through it but cannot replace it.
        /// </summary>
        CancellationTokenSource zsqqz { get; }
        string omhuv { get; set; }
        /// <summary>
        /// DecompressionMethods is a flags enum, so several methods can be combined.
        /// </summary>
        DecompressionMethods ocqrc { get; set; }
        pbmyb xjimm { get; }

        void psqrj();
        void hwtio(bool p0);
        void rbcuu(string p0, System.Exception p1);
    }
}
