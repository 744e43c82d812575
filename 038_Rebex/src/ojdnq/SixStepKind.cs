/*
 * Six kinds numbered 0 to 5, so First is the default.
 */
namespace ojdnq;
public enum SixStepKind
{
	First = 0,
	Second,
	Third,
	Fourth,
	Fifth,
	Sixth
}
