/*
 * Generic one-argument delegate mapping a T0 value to a T1 result.
 */
namespace sjqkt;

internal delegate T1 pqlqi<T0, T1>(T0 ta1);
