namespace pynbi
{
    /// <summary>
    /// Specifies the key exchange algorithms.
    /// </summary>
	internal static class TlsKeyExchangeAlgorithms
    {
        /// <summary>
        /// Anonymous key exchange.
        /// </summary>
        public const Rebex.Net.TlsKeyExchangeAlgorithm Anonymous = (Rebex.Net.TlsKeyExchangeAlgorithm)8;
    }
}
