/*
 * A public flags enum whose ecxou, 0x0F, is all four single bits together: 1 + 2 + 4 + 8.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex;

namespace rumfr
{
	[Flags]
	public enum jftbt : int
	{
		nsuph = 0, hjefd = 0x0001, oopsh = 0x0002, wtlst = 0x0004, mdxyg = 0x0008, ecxou = 0x000f
	}
}
