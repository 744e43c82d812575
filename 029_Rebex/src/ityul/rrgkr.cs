/*
 * A generic one-argument function delegate. It is a distinct type from Func<T0,T1>, so neither
 * converts implicitly to the other.
 */
namespace ityul
{
    internal delegate T1 rrgkr<T0, T1>(T0 ta1);
}
