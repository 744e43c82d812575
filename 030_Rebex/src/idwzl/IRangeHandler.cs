/*
 * Contract for a handler that receives ranges one call at a time.
 */
namespace idwzl
{
	internal interface IRangeHandler
	{
		void HandleRange(shutn range);
	}
}
