/*
 * All three methods take a name, a jcrbs source and xhqru settings, and differ only in result
 * type.
 */
namespace lsoev
{
	interface zsnxu
	{
		madkl feccj(string name, jcrbs source, xhqru settings);
		pcbcm gwjrd(string name, jcrbs source, xhqru settings);
		jcrbs jblhm(string name, jcrbs source, xhqru settings);
	}
}
