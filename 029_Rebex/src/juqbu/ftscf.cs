/*
 * Generic delegate that maps one T0 argument to a T1 result.
 */
namespace juqbu
{
    delegate T1 ftscf<T0, T1>(T0 ta1);
}
