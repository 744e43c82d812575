/// <summary>
/// Each Create call returns a new ysbfw.cswne built from fixed constant arguments.
/// </summary>
internal static class CommonProductInfo
{
    public static ysbfw.cswne Create()
    {
        return new ysbfw.cswne(ysbfw.rnekn.rgvqa, "Common.NET", 7906, "2026-08-17", "Rebex.Common.NET", ysbfw.hseho.cdjrg);
    }
}
