/*
 * Declares the two-argument function delegate. The same name is also declared with one and four
 * arguments, and C# tells these apart by generic arity.
 */
using swhhl;

namespace swhhl
{
    internal delegate T2 FuncCallback<T0, T1, T2>(T0 arg1, T1 arg2);
}
