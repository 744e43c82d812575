namespace xaaom;

/// <summary>
/// An untyped, string-keyed slot; callers cast what lccdi returns.
/// </summary>
internal interface loxdq
{
    object lccdi(string p0);

    void jihsx(string p0, object p1);
}
