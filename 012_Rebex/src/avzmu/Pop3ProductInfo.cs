/*
 * Returns fixed product and build details for the Pop3 component.
 */
namespace avzmu
{
    internal static class Pop3ProductInfo
    {
        public static kzkrm GetProductInfo()
        {
            return new kzkrm(neorc.jiqwo, "Pop3", 9820, "8.0.9820", ".NET Framework 4.6-4.8", cepgx.hugkc);
        }
    }
}
