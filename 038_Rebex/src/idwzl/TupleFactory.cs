namespace idwzl
{
    /// <summary>
    /// Lets type arguments be inferred. For example, Create(1, "a") yields Pair&lt;int, string&gt;.
    /// </summary>
    internal static class TupleFactory
    {
        public static Pair<T0, T1> Create<T0, T1>(T0 p0, T1 p1) { return new Pair<T0, T1>(p0, p1); }
        public static Triple<T0, T1, T2> Create<T0, T1, T2>(T0 p0, T1 p1, T2 p2) { return new Triple<T0, T1, T2>(p0, p1, p2); }
    }
}
