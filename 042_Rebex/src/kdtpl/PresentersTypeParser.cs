/*
 * Maps "Disabled", "Internal" or "Everyone" to a member of odooj using case-sensitive comparisons,
 * and throws InvalidOperationException for any other text.
 */
using System;

namespace kdtpl
{
	internal class PresentersTypeParser
	{
		public static odooj Parse(String value)
		{
			if ((value == "Disabled"))
			{
				return odooj.soerr;
			}
			if ((value == "Internal"))
			{
				return odooj.ctefs;
			}
			if ((value == "Everyone"))
			{
				return odooj.dkdqp;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'PresentersType\'.", (object) value));
		}
	}
}
