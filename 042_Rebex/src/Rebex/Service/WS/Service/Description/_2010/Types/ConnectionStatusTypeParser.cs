/*
 * Converts "OK" or "Closed" to the matching ConnectionStatusType and throws for any other text.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class ConnectionStatusTypeParser {
		
		public static ConnectionStatusType Parse(string value) {
			switch (value) {
				case "OK":
					return ConnectionStatusType.OK;
				case "Closed":
					return ConnectionStatusType.Closed;
			}
			// Lower-case "ok", the empty string and null all end here.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ConnectionStatusType'.", value));
		}
	}
}
