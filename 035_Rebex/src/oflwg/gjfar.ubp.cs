/*
 * Returns a new ppckq built from fixed values on every call, tagged ftjgx.Tls.
 */
namespace oflwg;

// @component Tls
internal static class gjfar
{
	public static ppckq owlfd()
	{
		return new ppckq(ftjgx.Tls, "Tls", 9272, "R5.18", ".NET Compact Framework 3.9", ryivn.Release);
	}
}
