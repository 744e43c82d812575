/*
 * Priorities in ascending numeric order, from Lowest as 1 to Highest as 5.
 */
namespace ojdnq;

public enum PriorityLevel
{
	Lowest = 1,
	Low,
	Normal,
	High,
	Highest
}
