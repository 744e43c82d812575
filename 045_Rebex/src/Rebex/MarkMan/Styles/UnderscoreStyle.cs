/*
 * Sets bit 0x8000, which color styles and color lookups leave untouched.
 */
using System;

namespace Rebex.MarkMan.Styles
{
	public sealed class UnderscoreStyle : IStyle
	{
		public const ushort COMMON_LVB_UNDERSCORE = 0x8000; // windows.h

		public CharInfo Apply(CharInfo ci)
			=> new CharInfo(ci.Char, (ushort)(ci.Attributes | COMMON_LVB_UNDERSCORE));
	}
}
