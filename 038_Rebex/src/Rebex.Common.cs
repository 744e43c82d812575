/// <summary>
/// Each call to GetProductInfo builds a new nyqkx.jqjfm for "Rebex.Common" from fixed values.
/// </summary>
internal static class ProductInfoProvider
{
    public static nyqkx.jqjfm GetProductInfo()
    {
        return new nyqkx.jqjfm(nyqkx.xqcpt.ufrbx, "Rebex.Common", 7906, "", "", nyqkx.czire.cfltu);
    }
}
