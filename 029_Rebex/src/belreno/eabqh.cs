/*
 * Generic single-argument delegate that maps a T0 value to a T1 result.
 */
namespace belreno
{
     delegate T1 eabqh<T0, T1>(T0 arg);
}
