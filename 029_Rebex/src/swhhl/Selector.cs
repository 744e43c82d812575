/*
 * Generic delegate mapping a T0 value to a T1 result.
 */
namespace swhhl {
internal delegate T1 Selector<T0, T1>(T0 value);
}
