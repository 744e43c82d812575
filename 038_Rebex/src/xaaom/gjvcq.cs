namespace xaaom;

/// <summary>
/// Values are addressed by an object and a string key, with the type chosen by the caller through
/// T.
/// </summary>
internal interface gjvcq
{
    T rdwjk<T>(object p0, string p1);

    void lqrmp<T>(object p0, string p1, T p2);
}
