/*
 * String names for the ML-KEM 512, 768 and 1024 parameter sets.
 */
namespace gnyis
{
    internal static class MLKemNames
    {
        public const string MLKem512 = "MLKem512";

        public const string MLKem768 = "MLKem768";

        public const string MLKem1024 = "MLKem1024";
    }
}
