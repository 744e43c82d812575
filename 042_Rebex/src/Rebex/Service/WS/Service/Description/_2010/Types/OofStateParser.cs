/*
 * Maps "Disabled", "Enabled" or "Scheduled" to the OofState member with the same name.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class OofStateParser {
		
		public static OofState Parse(string value) {
			switch (value) {
				case "Disabled":
					return OofState.Disabled;
				case "Enabled":
					return OofState.Enabled;
				case "Scheduled":
					return OofState.Scheduled;
			}
			// Any other text, including null, empty or differently cased names, ends here.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'OofState'.", value));
		}
	}
}
