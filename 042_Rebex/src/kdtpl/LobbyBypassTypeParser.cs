/*
 * Accepts only "Disabled" or "EnabledForGatewayParticipants" and returns the matching ttgib
 * member. Any other string, including a plain "Enabled", throws InvalidOperationException.
 */
using System;

namespace kdtpl
{
	internal class LobbyBypassTypeParser
	{
		public static ttgib Parse(String value)
		{
			if ((value == "Disabled"))
			{
				return ttgib.neent;
			}
			if ((value == "EnabledForGatewayParticipants"))
			{
				return ttgib.kwkum;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'LobbyBypassType\'.", (object) value));
		}
	}
}
