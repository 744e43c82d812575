/*
 * Long-backed flags with only None, so every nonzero value is unnamed.
 */
using System;
namespace ojdnq;

[Flags]
public enum ReservedFlags : long
{
	None = 0L
}
