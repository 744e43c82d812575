/*
 * Supplies a fixed product descriptor; every call builds a new fzyax from constant values.
 */
namespace tkxsy
{
    internal static class TlsProductInfo
    {
        public static fzyax GetProductInfo()
        {
            return new fzyax(fgzta.Tls, "Tls", 9048, "7.0.9048", ".NET Standard 2.1", ljkap.TrialExpired);
        }
    }
}
