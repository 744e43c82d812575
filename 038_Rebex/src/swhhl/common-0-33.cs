/*
 * Declares the two-argument action delegate, which returns nothing.
 */
using swhhl;

namespace swhhl
{
    internal delegate void ActionCallback<T0, T1>(T0 arg1, T1 arg2);
}
