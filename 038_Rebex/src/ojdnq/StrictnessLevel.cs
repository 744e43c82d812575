/*
 * Relaxed is 1 and Strict is 3; zero, the default, has no member.
 */
namespace ojdnq;

public enum StrictnessLevel
{
	Relaxed = 1,
	Normal,
	Strict
}
