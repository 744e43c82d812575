/*
 * Mixed-case ML-KEM names. opwjd holds lowercase forms such as mlkem512, which differ under
 * case-sensitive comparison.
 */
namespace xaaom;

internal static class beyuq
{
    public const string swqpp = "MLKem512";

    public const string cobah = "MLKem768";

    public const string gvdhi = "MLKem1024";
}
