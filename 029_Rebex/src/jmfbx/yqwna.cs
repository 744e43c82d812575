/*
 * Generic delegate that maps one T0 argument to a T1 result, with the same shape as Func<T0, T1>.
 */
namespace jmfbx
{
    internal delegate T1 yqwna<T0, T1>(T0 ta1);
}
