/// <summary>
/// Returns a new object built from fixed product values on every call.
/// </summary>
internal static class ProductInfoProvider
{
    public static jtflw.sjtmy GetProductInfo()
    {
        return new jtflw.sjtmy(jtflw.edxer.hbucn, "Common", 7900, "R5.5", ".NET 5.0", jtflw.msnhp.qjnlv);
    }
}
