/*
 * Long-based flags for four capabilities, one bit each, combinable with OR.
 */
namespace tzguv;

using System;

[Flags]
public enum CapabilityFlags : long
{
    CapabilityA = 1L,
    CapabilityB = 2L,
    CapabilityC = 4L,
    CapabilityD = 8L
}
