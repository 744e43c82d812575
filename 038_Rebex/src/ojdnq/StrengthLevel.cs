/*
 * Unspecified, -1, sits below None, 0; the levels rise to High at 3.
 */
namespace ojdnq;
public enum StrengthLevel
{
	Unspecified = -1,
	None = 0,
	Low = 1,
	Medium = 2,
	High = 3,
}
