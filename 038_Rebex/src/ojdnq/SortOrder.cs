/*
 * Ascending is zero and so the default; Descending is 1.
 */
namespace ojdnq;
public enum SortOrder
{
	Ascending = 0,
	Descending,
}
