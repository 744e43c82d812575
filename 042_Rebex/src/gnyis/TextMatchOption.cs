/*
 * Eight match options; SearchFilterBuilder uses Option0, Option1 and Option4.
 */
namespace gnyis
{
	internal enum TextMatchOption
	{
		Option0 = 0,
		Option1 = 1,
		Option2 = 2,
		Option3 = 3,
		Option4 = 4,
		Option5 = 5,
		Option6 = 6,
		Option7 = 7,
	}
}
