/*
 * Declares the three-argument action delegate, which returns nothing.
 */
using swhhl;

namespace swhhl
{
    internal delegate void ActionCallback<T0, T1, T2>(T0 arg1, T1 arg2, T2 arg3);
}
