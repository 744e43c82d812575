/*
 * Generic converter delegate from a T0 input to a T1 result.
 */
namespace cybas;

internal delegate T1 Transform<T0, T1>(T0 input);
