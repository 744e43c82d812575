/*
 * Phases 1 to 4; zero, the default, has no member.
 */
namespace ojdnq;
public enum PhaseKind
{
	First = 1,
	Second,
	Third,
	Fourth
}
