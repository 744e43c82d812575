/*
 * Converts "Disabled" or "EnabledForGatewayParticipants" to a wosiq member. Every other string,
 * null included, throws InvalidOperationException.
 */
using System;


namespace oflwg {
	internal class LobbyBypassParser {
		public static wosiq Parse (string value)
		{
			switch (value) {
			case "Disabled":
				return wosiq.ekuck;
			case "EnabledForGatewayParticipants":
				return wosiq.yglws;
			default:
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'LobbyBypassType\'.", value));
			}
		}

	}
}
