/*
 * Creates Pair and Triple instances with type arguments inferred from the arguments, so callers
 * need not spell them out.
 */
namespace idwzl
{
    internal static class TupleFactory
    {
        public static Pair<T0, T1> Create<T0, T1>(T0 first, T1 second) { return new Pair<T0, T1>(first, second); }
        public static Triple<T0, T1, T2> Create<T0, T1, T2>(T0 first, T1 second, T2 third) { return new Triple<T0, T1, T2>(first, second, third); }
    }
}
