/*
 * Flag set whose Combined value 0x627 is the union of all six bits, 0x400|0x200|0x20|4|2|1.
 */
using System;
namespace ojdnq;

[Flags]
internal enum ContentFlags
{
	Bit0 = 1,
	Bit1 = 2,
	Bit2 = 4,
	Bit5 = 0x20,
	Bit9 = 0x200,
	Bit10 = 0x400,
	Combined = 0x627
}
