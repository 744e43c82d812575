/*
 * Upper-cases each character invariantly and leaves its attribute bits unchanged.
 */
using System;

namespace Rebex.MarkMan.Styles
{
	public sealed class CapitalizeStyle : IStyle
	{
		public CharInfo Apply(CharInfo ci)
			=> new CharInfo(char.ToUpperInvariant(ci.Char.UnicodeChar), ci.Attributes);
	}
}
