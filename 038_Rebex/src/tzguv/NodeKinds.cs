/*
 * Public node kind flags whose All value is -1, setting every bit, including unnamed ones.
 */
namespace tzguv;

using System;

[Flags]
public enum NodeKinds
{
    None = 0,
    KindA = 2,
    KindB = 4,
    KindC = 8,
    All = -1
}
