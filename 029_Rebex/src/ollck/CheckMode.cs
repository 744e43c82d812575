/*
 * Two checking levels; Strict is 0, so it is the default.
 */
namespace ollck;

public enum CheckMode
{
	Strict,

	Relaxed
}
