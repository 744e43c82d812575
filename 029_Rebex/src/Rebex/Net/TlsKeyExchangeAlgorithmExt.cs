/*
 * Supplies a named TlsKeyExchangeAlgorithm value, DHE, cast from an integer.
 */
namespace Rebex.Net
{
    internal static class TlsKeyExchangeAlgorithmExt
    {
        public const TlsKeyExchangeAlgorithm DHE = (TlsKeyExchangeAlgorithm)8;
    }
}
