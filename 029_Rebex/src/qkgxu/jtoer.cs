/*
 * Holds two lksnj constants cast from 2 and 42; lksnj itself names only 0 and 1.
 */
namespace qkgxu;

internal static class jtoer
{
	public const lksnj sjvms = (lksnj)2;

	public const lksnj jpcgf = (lksnj)42;
}
