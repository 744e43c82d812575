/*
 * Bit flags whose combined members, such as 3 and 5, are ORs of single bits.
 */
using System;

namespace Rebex.Exchange
{
	[Flags]
	internal enum ItemFlags
	{
		None = 0,
		First = 1,
		Second = 2,
		FirstAndSecond = 3,
		Third = 4,
		FirstAndThird = 5,
		SecondAndThird = 6
	}
}
