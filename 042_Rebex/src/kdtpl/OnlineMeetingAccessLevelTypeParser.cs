/*
 * Maps the access levels "Locked", "Invited", "Internal" and "Everyone" to members of qgrpg. It
 * tests them in that order with exact comparisons and throws InvalidOperationException when none
 * match.
 */
using System;

namespace kdtpl
{
	internal class OnlineMeetingAccessLevelTypeParser
	{
		public static qgrpg Parse(String value)
		{
			if ((value == "Locked"))
			{
				return qgrpg.qrhem;
			}
			if ((value == "Invited"))
			{
				return qgrpg.vridw;
			}
			if ((value == "Internal"))
			{
				return qgrpg.ujdqt;
			}
			if ((value == "Everyone"))
			{
				return qgrpg.irvpt;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'OnlineMeetingAccessLevelType\'.", (object) value));
		}
	}
}
