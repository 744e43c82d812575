/*
 * Flags enum where Default 0x6F sets Option1 to Option4, Option6 and Option7, leaving Option5
 * clear.
 */
using System;

namespace nfynz;

[Flags]
internal enum TransformOptions
{
	Option1 = 1,
	Option2 = 2,
	Option3 = 4,
	Option4 = 8,
	Option5 = 0x10,
	Option6 = 0x20,
	Option7 = 0x40,
	Default = 0x6F
}
