/*
 * Two combinable flags; First | Second gives 3, which has no name.
 */
using System;
namespace ojdnq;

[Flags]
public enum DualFlags
{
	First = 1,
	Second = 2
}
