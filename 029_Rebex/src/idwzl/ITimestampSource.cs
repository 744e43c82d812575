/*
 * Clock abstraction that returns timestamps as unsigned 64-bit values.
 */
using Rebex;

namespace idwzl
{
	internal interface ITimestampSource : draeq
	{

		ulong GetTimestamp();
	}
}
