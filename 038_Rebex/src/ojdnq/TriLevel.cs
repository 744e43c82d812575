/*
 * Low is 1, Medium 2 and High 3; zero has no member.
 */
namespace ojdnq;
public enum TriLevel
{
	Low = 1,
	Medium,
	High
}
