/*
 * Converts one of eight call-state names, from "Idle" to "Forwarding", into the PhoneCallStateType
 * member of the same name, and throws InvalidOperationException for anything else.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class PhoneCallStateTypeParser {
		
		public static PhoneCallStateType Parse(string value) {
			// The comparison is exact and ordinal: "connected", or "Connected" with a trailing
			// space, matches no case, because the input is neither trimmed nor case-folded.
			switch (value) {
				case "Idle":
					return PhoneCallStateType.Idle;
				case "Connecting":
					return PhoneCallStateType.Connecting;
				case "Alerted":
					return PhoneCallStateType.Alerted;
				case "Connected":
					return PhoneCallStateType.Connected;
				case "Disconnected":
					return PhoneCallStateType.Disconnected;
				case "Incoming":
					return PhoneCallStateType.Incoming;
				case "Transferring":
					return PhoneCallStateType.Transferring;
				case "Forwarding":
					return PhoneCallStateType.Forwarding;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'PhoneCallStateType'.", value));
		}
	}
}
