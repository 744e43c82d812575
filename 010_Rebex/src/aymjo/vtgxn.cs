namespace aymjo
{
    /// <summary>
    /// jdfip maps a T0 to an sgudh&lt;T1&gt;; everything else comes from bmodj.
    /// </summary>
    internal interface vtgxn<T0, T1> : bmodj
    {
        sgudh<T1> jdfip(T0 p0);
    }
}
