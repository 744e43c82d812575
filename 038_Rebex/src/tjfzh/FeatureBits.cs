using System;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	[Flags]
	internal enum FeatureBits
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit5 = 32,
		Bit9 = 512,
		Bit10 = 1024,
		/// <summary>
		/// All is 1575 = 1+2+4+32+512+1024, the sum of every listed bit; update it when a bit is
		/// added.
		/// </summary>
		All = 1575,
	}
}
