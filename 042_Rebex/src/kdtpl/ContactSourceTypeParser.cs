/*
 * Maps the exact, case-sensitive text "ActiveDirectory" or "Store" to a member of rdvkx, and
 * throws InvalidOperationException for any other string.
 */
using System;

namespace kdtpl
{
	internal class ContactSourceTypeParser
	{
		public static rdvkx Parse(String value)
		{
			if ((value == "ActiveDirectory"))
			{
				return rdvkx.seyvy;
			}
			if ((value == "Store"))
			{
				return rdvkx.zqojv;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'ContactSourceType\'.", (object) value));
		}
	}
}
