/*
 * Exposes one static read-only flag, tqwqh, initialized to true.
 */
namespace przdo {
internal static class lskbp
{
	public static readonly bool tqwqh = true;
}
}
