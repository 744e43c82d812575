/// <summary>
/// Supplies product details as a new sbbha.oncwi, rebuilt from constant arguments on every call.
/// </summary>
internal static class ProductInfoProvider
{
    public static sbbha.oncwi GetProductInfo()
    {
        return new sbbha.oncwi(sbbha.xciqw.tysii, "Common", 7999, "R5.7", ".NET 5.0", sbbha.rbanx.nqpgj);
    }
}
