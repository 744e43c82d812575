/*
 * Holds one TlsKeyExchangeAlgorithm value, 1 shifted left by 3, which is 8.
 */
namespace xrrxl {
    using System.Diagnostics.Contracts;
    using Rebex.Net;

    internal static class pcsab {

        public const Rebex.Net.TlsKeyExchangeAlgorithm zycva =
            (Rebex.Net.TlsKeyExchangeAlgorithm)(1 << 3);
    }
}
