/*
 * Flag values for access rights; ReadWrite (3) and ReadExecute (5) both include the Read bit (1).
 */
using System;

namespace fenronix
{
	[Flags]
	internal enum AccessFlags : int
	{
		None = 0,
		Read = 1,
		ReadWrite = 3,
		ReadExecute = 5
	}
}
