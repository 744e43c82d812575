/*
 * Maps "Disabled" or "EnabledForGatewayParticipants" to LobbyBypassType, and any other string,
 * including a bare "Enabled", throws InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class LobbyBypassTypeParser
	{
		public static LobbyBypassType Parse(string p0)
		{
			switch (p0)
			{
				case "Disabled":
					return LobbyBypassType.Disabled;
				case "EnabledForGatewayParticipants":
					return LobbyBypassType.EnabledForGatewayParticipants;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'LobbyBypassType'.", p0));
			}
		}
	}
}
