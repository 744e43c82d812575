/*
 * Maps four exact strings to nihgi members with a case-sensitive switch.
 */
using System;


namespace oflwg {
	internal class ClientExtensionScopeParser {
		public static nihgi Parse (string value)
		{
			switch (value) {
			case "None":
				return nihgi.ajmhc;
			case "User":
				return nihgi.jzzdb;
			case "Organization":
				return nihgi.piaxb;
			case "Default":
				return nihgi.zpqmd;
			default:
				// Reached for null, empty or differently cased text; the message includes the
				// rejected value.
				throw new System.InvalidOperationException (gqkfj.xoovs ("Could not parse string enum value \'{0}\' to enum type \'ClientExtensionScopeType\'.", value));
			}
		}

	}
}
