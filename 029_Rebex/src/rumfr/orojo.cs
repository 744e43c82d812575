/*
 * bmrzf, 0x1F or 31, is the union of all five single bits from 0x01 to 0x10.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	[Flags]
	internal enum orojo : int
	{
		uvety = 0, eomxn = 0x01, hlioy = 0x02, dtpth = 0x04, peycc = 0x08,
		beldm = 0x10, bmrzf = 0x01 | 0x02 | 0x04 | 0x08 | 0x10
	}
}
