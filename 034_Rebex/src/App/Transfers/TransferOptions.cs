/*
 * Bit flags that can be combined with OR. Bits 2 and 256 and a zero member are absent.
 */
using System;

namespace App.Transfers
{
	[Flags]
	internal enum TransferOptions
	{
		Option1 = 1,
		Option4 = 4,
		Option8 = 8,
		Option16 = 16,
		Option32 = 32,
		Option64 = 64,
		Option128 = 128,
		Option512 = 512,
		Option32768 = 32768,
	}
}
