/*
 * Fallback policy; None is 0 and is the default.
 */
namespace ollck;

public enum FallbackMode
{
	None,

	Allow,

	Require
}
