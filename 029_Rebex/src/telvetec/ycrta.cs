/*
 * Generic delegate that turns one T0 argument into a T1 result.
 */
namespace telvetec;

delegate T1 ycrta<T0, T1>(T0 ta1);
