/*
 * One-argument generic delegate mapping T0 to T1, with Func's shape but a distinct,
 * non-convertible type.
 */
namespace egurq;

internal delegate T1 cfity<T0, T1>(T0 ta1);
