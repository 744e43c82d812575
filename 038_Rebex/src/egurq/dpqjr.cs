/*
 * Long-backed flag enum whose only member, ygqgd, is the empty set 0.
 */
using System;

namespace egurq;

[Flags]
public enum dpqjr : long
{
	ygqgd = 0L
}
