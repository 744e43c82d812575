/*
 * Receives scroll notifications described by four positions and a count of blanks.
 */
namespace idwzl
{
	internal interface IScrollHandler
	{
		void Scroll(int scrollFrom, int start, int middle, int end, int blanks);
	}
}
