/// <summary>
/// Each call builds a new doydn.cpied from six arguments, three obtained by passing constants to
/// bd.bt.
/// </summary>
internal static class ProductUsage
{
    public static doydn.cpied GetProductInfo()
    {
        return new doydn.cpied(
            doydn.rmhuu.smtqc,
            bd.bt(28219),
            7983, // version
            bd.bt(28210),
            bd.bt(28207),
            doydn.zltlr.nqvne);
    }
}
